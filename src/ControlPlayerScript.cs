/*
 * Provides on-screen touch controls during play: two fire buttons in the bottom corners, and a
 * pause toggle and a sound toggle near the top. Start sizes a 6-column by 8-row grid, loads the
 * textures from Resources and finds the Spawner and Player objects. Each OnGUI pass draws the
 * buttons and hit-tests every touch against them. The toggles are latched so that a held finger
 * flips them only once. Update turns the pause state into Time.timeScale, and in the editor the
 * fire areas also act as mouse buttons.
 */
using UnityEngine;

public class ControlPlayerScript : MonoBehaviour 
{
	private const int DesignRows = 8;
	private const int DesignColumns = 6;
	int DesignRowHigh;
	int DesignColumnWidth;
	int DesignColumnOffset;
	
	
	private PlayerScript playerScript;
	private WeaponScript weaponScript;
	
	public GUISkin jalleroSkin;
	
	private Texture2D shotImage;
	private Texture2D forwardImage;
	private Texture2D backwardImage;
	private Texture2D pauseImage;
	private Texture2D startImage;
	private Texture2D soundImage;
	private Texture2D soundImageOff;
	
	private int nMaxShots;
	private Vector2 GUIrel;
	private bool bPaused;
	private bool bSound;
	/// <summary>
	/// A Pressed flag latches a toggle until the finger lifts; the matching ActPressed flag records
	/// whether any touch is on that button in the current OnGUI pass.
	/// </summary>
	private bool bPausePressed;
	private bool bSoundPressed;
	private bool bPauseActPressed;
	private bool bSoundActPressed;
	private bool bTimeShiftPressed;
	private bool bTimeShiftActPressed;
	
	
	private SpawnerScript spawnerScript;
	
	private StatusBarTopScript statusbar;
	// Use this for initialization
	void Start () 
	{
		
		bSoundPressed = false;
		bPausePressed = false;
		bTimeShiftPressed = false;
		
		bPauseActPressed = false;
		bSoundActPressed = false;
		bTimeShiftActPressed = false;
		
		bPaused = false;
		bSound = GameManager.Instance.Progress.Sound;
		statusbar = GetComponent<StatusBarTopScript>();
		
		// A 720 px wide screen gives 120 px columns and an offset of 120 / 6 + 1 = 21.
		DesignColumnWidth= Screen.width/DesignColumns;
		DesignColumnOffset = DesignColumnWidth/6+1;

		
		// A 1280 px tall screen gives 160 px rows, so the fire buttons start at row index 7, y =
		// 1120, as squares one column wide.
		DesignRowHigh = Screen.height/DesignRows;
		shotImage = (Texture2D)Resources.Load("Game/ShotButton");
		forwardImage = (Texture2D)Resources.Load("Game/Forward");
		backwardImage = (Texture2D)Resources.Load("Game/Backward");
		
		pauseImage = (Texture2D)Resources.Load("Game/PauseButton");
		startImage = (Texture2D)Resources.Load("Game/StartButton");
		
		soundImage = (Texture2D)Resources.Load("Settings/SpeakerButton");
		soundImageOff = (Texture2D)Resources.Load("Settings/SpeakerButtonOff");
		
		// A Spawner object must exist in the scene for Start to finish.
		GameObject SpawnerBg = GameObject.Find("Spawner");
		spawnerScript = SpawnerBg.GetComponent<SpawnerScript>();
		
		try
		{
			GameObject player = GameObject.Find("Player");
		    playerScript = player.GetComponent<PlayerScript>();

			// If the Player has no PlayerScript, weaponScript stays null and OnGUI skips firing
			// through its null checks.
			if(playerScript != null)
			{
				weaponScript = playerScript.GetComponent<WeaponScript>();
				nMaxShots = weaponScript.GetMaxShot();	
			}
		}
		catch(UnityException)
		{
		}
	}
	
	// Update is called once per frame
	void Update () 
	{
		
		if(bPaused)
		{
			// A time scale of 0 stops time-scaled motion while OnGUI keeps running, so the pause
			// button can still resume play.
			Time.timeScale = 0;	
		}	
		else
		{
			Time.timeScale = 1;	
		}
	
	}
	
	void OnGUI () 
	{

		
		GUI.skin = jalleroSkin;
		Vector2 guiTouchPos;
		
		Rect RectShot1 = new Rect(0,DesignRowHigh *(7),DesignColumnWidth,DesignColumnWidth);
		Rect RectShot2 = new Rect(DesignColumnWidth*5,DesignRowHigh * (7),DesignColumnWidth,DesignColumnWidth);
		
		Rect RectPauze = new Rect(0,DesignRowHigh,DesignColumnWidth,DesignColumnWidth);
		Rect RectSound= new Rect(DesignColumnWidth*5,DesignRowHigh,DesignColumnWidth,DesignColumnWidth);
		
		GUI.DrawTexture(RectShot1,shotImage);
		GUI.DrawTexture(RectShot2,shotImage);

		if(bPaused)
		{
			GUI.DrawTexture(RectPauze,startImage);
		}
		else
		{
			GUI.DrawTexture(RectPauze,pauseImage);
		}
		
		if(bSound)
		{
			GUI.DrawTexture(RectSound,soundImage);
		}
		else
		{
			GUI.DrawTexture(RectSound,soundImageOff);
		}
		// These flags are cleared on every pass and set again only while some touch lies on the
		// button.
		bSoundActPressed = false;
		bPauseActPressed = false;
		bTimeShiftActPressed = false;

		for (int i = 0; i < Input.touchCount; i++) 
		{
			guiTouchPos=Input.GetTouch(i).position;
			// Touch positions start at the bottom-left but GUI rects start at the top-left, so y
			// is flipped; for example, at height 1280 a touch at y = 100 maps to 1180, inside a
			// fire rect spanning 1120 to 1240.
			GUIrel.y = Screen.height - guiTouchPos.y;
			GUIrel.x = guiTouchPos.x;

			// Firing is not latched, so a held touch calls Attack on every OnGUI pass, each time
			// passing the weapon's max shot count.
			if(RectShot1.Contains(GUIrel)||RectShot2.Contains(GUIrel))
			{
				if(weaponScript != null)
				{
					weaponScript.Attack(false,weaponScript.GetMaxShot());
				}	
			}
		
			if(RectPauze.Contains(GUIrel))
			{
				bPauseActPressed = true;
				// The state flips only on the first pass of a press, while the latch is still
				// clear.
				if(!bPausePressed)
				{
					bPaused = !bPaused;	
					bPausePressed = true;
				}
			}
			if(RectSound.Contains(GUIrel))
			{
				bSoundActPressed = true;
				if(!bSoundPressed)
				{
					bSound = !bSound;
					if(bSound)
					{
						// The new sound choice is stored in GameManager's progress.
						GameManager.Instance.Progress.Sound=true;
					}
					else
					{
						GameManager.Instance.Progress.Sound=false;
					}
					bSoundPressed = true;
				}	
			}
		}
		// Once no touch is on a button, its latch clears so the next press toggles again.
		if(!bSoundActPressed)
		{
			bSoundPressed = false;
		}
		if(!bPauseActPressed)
		{
			bPausePressed = false;
		}
		if(!bTimeShiftActPressed)
		{
			bTimeShiftPressed = false;
		}
		
		// Touch input is absent in the editor, so the fire rects are also drawn as GUI buttons
		// that respond to mouse clicks.
		if((Application.platform == RuntimePlatform.WindowsEditor)
			|| (Application.platform == RuntimePlatform.LinuxEditor)
			|| (Application.platform == RuntimePlatform.OSXEditor))
		{

			if(GUI.Button(RectShot1, shotImage))
			{
				if(weaponScript != null)
				{
					weaponScript.Attack(false,weaponScript.GetMaxShot());
				}	
			}

			if(GUI.Button(RectShot2, shotImage))
			{
				if(weaponScript != null)
				{
					weaponScript.Attack(false,weaponScript.GetMaxShot());
				}	
			}
		}
	}
}
