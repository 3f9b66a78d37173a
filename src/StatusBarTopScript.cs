/*
 * Draws a top status bar with Unity's immediate-mode GUI, showing player health, remaining shots,
 * active power-up timers, score and a level countdown. Awake registers the static Instance. Start
 * finds the Player and Spawner objects, caches their components, loads textures from Resources and
 * lays out fixed slot rectangles from the screen width. Update counts timeLeft down each frame.
 * OnGUI saves the shared skin settings, calls UpdateGUI to refresh and draw every element, then
 * restores those settings.
 */
using UnityEngine;
using UnityEngine.Advertisements;

public class StatusBarTopScript : MonoBehaviour
{
	public GUISkin jalleroSkin;
	/// <summary>
	/// Set in Awake, so the last instance to wake wins; an earlier one only triggers an error log.
	/// </summary>
	public static StatusBarTopScript Instance;
	
	/// <summary>
	/// Seconds left in the level, seeded from the spawner in Start and reduced in Update; it is
	/// allowed to go below zero.
	/// </summary>
	private float timeLeft;
			
	private Texture2D RedBar;
	private Texture2D OrangeBar;
	private Texture2D GreenBar;
	private Texture2D TopBarBack;
	private Texture2D SpaceShipOneBlack;

	private Texture2D ShotBlack;
	private Texture2D ShieldBack;
	private Texture2D RadarBack;
	private Texture2D LightBack;
	private Texture2D DoubleFireBack;
	private Texture2D RocksBlowerBack;
	
	private Texture2D Watch;
	/// <summary>
	/// Last countdown text shown under ten seconds, so the tick sound plays only when the displayed
	/// number changes.
	/// </summary>
	private string sOldTime;
	
	private SpriteRenderer healthBar;
	private Vector3 healthScale;
	private SpriteRenderer healthOutline;
	private Vector3 healthOutlineScale;
	
	private const int DesignRows = 14;
	/// <summary>
	/// The screen width is split into this many equal columns; every slot rectangle is derived from
	/// that split.
	/// </summary>
	private const int DesignColumns = 8;
	
	/// <summary>
	/// Row height is set equal to column width in Start, so each slot is square.
	/// </summary>
	private int DesignRowHigh;
	private int DesignColumnWidth;
	private int DesignRowOffset;
	private int DesignColumnOffset;
		
	/// <summary>
	/// Scratch 1-based slot indices, set before each rectangle is built: x = (offset + width) *
	/// (column - 1), y = height * (row - 1).
	/// </summary>
	private int ActualDesignRow;
	private int ActualDesignColumn;
		
	private int nPlayerMaxHealth;
	private int nPlayerHealth;
	private long lPlayerScore;
	private int nActualShots;
	private int nMaxShots;
			
	private PlayerScript playerScript;
	private HealthScript healthScript;
	private WeaponScript weaponScript;
	private SpawnerScript spawnerScript;
	
	private Rect labelHealth;
	private Rect labelShots;
	private Rect labelBack;
	private Rect labelBackSpaceship;
	private Rect labelBackShots;
	private Rect labelBackShield;
	private Rect labelBackRadar;
	private Rect labelBackLight;
	private Rect labelBackBlower;
	private Rect labelBackPresent;
	private Rect labelScore;
	private Rect labelTimeLeft;
					
	/// <summary>
	/// True from Start until the first UpdateGUI, so the ad reward is added to the score once.
	/// </summary>
	private bool bReward;
		
	private int nShowRate;
	
	private GUIStyle TimeLabelStyle;
			
	private void Start ()
	{
		// A UnityException anywhere below is swallowed, leaving every later field in this method
		// at its default.
		try
		{
			bReward = true;
			timeLeft = 0;
			sOldTime = string.Empty;
		
			GameObject go = GameObject.Find("Player");
			playerScript = go.GetComponent<PlayerScript>();
		
			if (playerScript != null)
			{
				// Health and weapon data are read from the same GameObject that carries
				// PlayerScript.
				healthScript = playerScript.GetComponent<HealthScript>();
				if (healthScript != null)
				{
					nPlayerHealth = healthScript.GetHealth();
					nPlayerMaxHealth = healthScript.GetMaxHealth();
				}
		
				weaponScript = playerScript.GetComponent<WeaponScript>();
				if (weaponScript != null)
				{
					nMaxShots = weaponScript.GetMaxShot();
					nActualShots = weaponScript.GetActualShots();
				}
			}
		
			GameObject go_spawn = GameObject.Find("Spawner");
			spawnerScript = go_spawn.GetComponent<SpawnerScript>();
			if (spawnerScript != null)
			{
				timeLeft = spawnerScript.GetLevelTime();
			}
		
			// Paths are relative to a Resources folder.
			RedBar = (Texture2D)Resources.Load("Bar/red_bar");
			OrangeBar = (Texture2D)Resources.Load("Bar/orange_bar");
			GreenBar = (Texture2D)Resources.Load("Bar/green_bar");
			TopBarBack = (Texture2D)Resources.Load("Bar/TopBarBack");
			SpaceShipOneBlack = (Texture2D)Resources.Load("Bar/SpaceShipOneBlack");
		
			ShotBlack = (Texture2D)Resources.Load("Bar/Shot_Black");
			ShieldBack = (Texture2D)Resources.Load("Textures/Player/PlayerShieldGray");
			LightBack = (Texture2D)Resources.Load("Textures/Player/LightGray");
			RadarBack = (Texture2D)Resources.Load("Textures/Player/RadarGray");
			DoubleFireBack = (Texture2D)Resources.Load("Textures/Player/PlayerDoubleFireGray");
			RocksBlowerBack = (Texture2D)Resources.Load("Textures/Player/PlayerRocksBlowerGray");
			Watch = (Texture2D)Resources.Load("Bar/Watch");
		
			// Example with Screen.width 800: width = 800/8 + 1 = 101, offset = 101/8 + 1 = 13,
			// height = 101, so slots step 114 pixels: column 1 at x 0, column 2 at 114, column 5
			// at 456, column 7 at 684.
			DesignColumnWidth = (Screen.width / DesignColumns) + 1;
			DesignColumnOffset = (DesignColumnWidth / DesignColumns) + 1;
			DesignRowHigh = DesignColumnWidth;
		
			ActualDesignRow = 1;
			ActualDesignColumn = 1;
			labelBackSpaceship = new Rect((DesignColumnOffset + DesignColumnWidth) * (ActualDesignColumn - 1), DesignRowHigh * (ActualDesignRow - 1), DesignColumnWidth, DesignRowHigh);
		
			ActualDesignRow = 1;
			ActualDesignColumn = 2;
			labelBackShots = new Rect((DesignColumnOffset+DesignColumnWidth) * (ActualDesignColumn-1), DesignRowHigh * (ActualDesignRow-1), DesignColumnWidth, DesignRowHigh);
		
			ActualDesignRow = 1;
			ActualDesignColumn = 3;
			labelBackShield = new Rect((DesignColumnOffset+DesignColumnWidth) * (ActualDesignColumn-1), DesignRowHigh * (ActualDesignRow-1), DesignColumnWidth, DesignRowHigh);
		
			ActualDesignRow = 1;
			ActualDesignColumn = 4;
			labelBackPresent = new Rect((DesignColumnOffset+DesignColumnWidth) * (ActualDesignColumn-1), DesignRowHigh * (ActualDesignRow-1), DesignColumnWidth, DesignRowHigh);
		
			ActualDesignRow = 1;
			ActualDesignColumn = 5;
			// The score slot is two columns wide, covering columns 5 and 6, which is why the clock
			// sits in column 7.
			labelScore = new Rect((DesignColumnOffset+DesignColumnWidth) * (ActualDesignColumn-1), DesignRowHigh * (ActualDesignRow-1), 2 * DesignColumnWidth, DesignRowHigh);
		
			ActualDesignRow = 1;
			ActualDesignColumn = 7;
			labelTimeLeft = new Rect((DesignColumnOffset+DesignColumnWidth) * (ActualDesignColumn-1), DesignRowHigh * (ActualDesignRow-1), DesignColumnWidth, DesignRowHigh);
		}
		catch (UnityException)
		{
		}
	}

	void Awake ()
    {
        if (Instance != null)
        {
            Debug.LogError("Multiple instances of StatusBarTopScript!");
        }

        Instance = this;
    }
	
	/// <summary>
	/// Resets only the scratch indices; the rectangles built in Start keep their values.
	/// </summary>
	public void Initialize ()
	{
		ActualDesignRow = 1;
		ActualDesignColumn = 1;
	}
	
	/// <summary>
	/// Returns the health rectangle from the latest UpdateGUI pass; before the first pass it is an
	/// empty Rect.
	/// </summary>
	public Rect GetLabelHealthPos ()
	{
		return labelHealth;
	}

	/// <summary>
	/// Unity may call OnGUI several times per frame, once per GUI event, so UpdateGUI and its side
	/// effects run on each call.
	/// </summary>
	void OnGUI ()
	{
		GUI.skin = jalleroSkin;

        // UpdateGUI changes font size, alignment and colour on the shared skin; saving and
        // restoring them keeps those changes from leaking into other GUI code that uses the same
        // skin.
        int originalLabelFontSize = GUI.skin.label.fontSize; // Store original font size of X skin.
        int originalButtonFontSize = GUI.skin.button.fontSize; // Store original font size of X skin.
        Color originalTextColor = GUI.contentColor; // Store original text color.
        TextAnchor originalTextAnchor = GUI.skin.label.alignment; //store original textalignment

        UpdateGUI();
		
		GUI.skin.label.fontSize = originalLabelFontSize; // Return text size to normal.
        GUI.skin.button.fontSize = originalButtonFontSize; // Return button size to normal.
        GUI.contentColor = originalTextColor; // Return text color back to original color.
        GUI.skin.label.alignment = originalTextAnchor;
	}
			
	// Update is called once per frame
	void Update ()
	{		
        // Runs once per frame independently of OnGUI, so the displayed time is whatever value the
        // last Update left.
        timeLeft -= Time.deltaTime;
		
		if (timeLeft < 0)
		{
		}
	}
	
	/// <summary>
	/// Lets other code read or reset the countdown directly.
	/// </summary>
	public float LevelTimeLeft {
		get { return timeLeft; }
		set { timeLeft = value; }
	}
	
	public void UpdateGUI ()
	{
		if (bReward)
		{
			// Adds whatever reward AdManager reports, once per instance.
			healthScript.IncreasePlayerScore(AdManager.Instance.GetReward());
			bReward = false;
		}
		
		//Player Health
		nPlayerHealth = healthScript.GetHealth();
		//Player Shots
		nActualShots = weaponScript.GetActualShots();
		//Player Max Health
		nPlayerMaxHealth = healthScript.GetMaxHealth();
		//Player Score
		lPlayerScore = healthScript.GetPlayerScore();
		//Player Max Shots
		nMaxShots = weaponScript.GetMaxShot();
		
		// Full-width background strip, one row high, drawn first so the bars and icons lie on top
		// of it.
		labelBack = new Rect (0,0, Screen.width, DesignRowHigh);
		GUI.DrawTexture(labelBack, TopBarBack);
		
		//HealthBar - topbar
		ActualDesignRow = 1;
		ActualDesignColumn = 1;
		// Integer math fills the bar from the bottom: y = h*(max-health)/max, height =
		// h*health/max. With h 101, max 100, health 40: y = 60, height = 40.
		labelHealth = new Rect((DesignColumnOffset+DesignColumnWidth) * (ActualDesignColumn-1), (DesignRowHigh * (ActualDesignRow-1) + DesignRowHigh * (nPlayerMaxHealth - nPlayerHealth) / nPlayerMaxHealth), (DesignColumnWidth), (DesignRowHigh * (nPlayerHealth) / (nPlayerMaxHealth)));
		
		// Green at 60% of max or more, orange from 30%, red below; with max 100, 60 is green, 59
		// and 30 are orange, 29 is red.
		if (nPlayerHealth >= nPlayerMaxHealth - 0.4f * nPlayerMaxHealth)
		{
			GUI.DrawTexture(labelHealth, GreenBar);
		}
		else if (nPlayerHealth >= nPlayerMaxHealth - 0.7f*nPlayerMaxHealth)
		{
			GUI.DrawTexture(labelHealth, OrangeBar);
		}
		else
		{
			GUI.DrawTexture(labelHealth, RedBar);
		}
		
		//MySchiff topbar
		GUI.DrawTexture(labelBackSpaceship, SpaceShipOneBlack);
		
		//Key topbar
		ActualDesignRow = 1;
		ActualDesignColumn = 2;
		// Shows nMaxShots - nActualShots as a fraction, filled from the bottom like health. With
		// max 10 and actual 2 the remaining 8 is green, 5 is orange at the 30% line, 2 is red; the
		// thresholds here are 70% and 30%.
		labelShots = new Rect((DesignColumnOffset+DesignColumnWidth) * (ActualDesignColumn-1), (DesignRowHigh * (ActualDesignRow-1) + (DesignRowHigh * (nActualShots)/(nMaxShots))), (DesignColumnWidth), (DesignRowHigh * (nMaxShots - nActualShots) / (nMaxShots)));
		
		if (nMaxShots - nActualShots >= nMaxShots*0.7f)
		{
			GUI.DrawTexture(labelShots, GreenBar);
		}
		else if (nMaxShots - nActualShots >= nMaxShots*0.3f)
		{
			GUI.DrawTexture(labelShots, OrangeBar);
		}
		else
		{
			GUI.DrawTexture(labelShots, RedBar);
		}
		GUI.DrawTexture(labelBackShots, ShotBlack);
		
		//besondere fähigkeiten
		
		//shild
		if (playerScript.IsShieldActive())
		{
			//Key topbar
			ActualDesignRow = 1;
			ActualDesignColumn = 3;
			// Fill height is time left over total shield time, so it shrinks from the top as the
			// shield runs down; labelShots is reused as a scratch rectangle.
			labelShots = new Rect((DesignColumnOffset+DesignColumnWidth) * (ActualDesignColumn-1), DesignRowHigh * (ActualDesignRow-1) + (DesignRowHigh * (playerScript.fShieldTime - playerScript.GetTimeLeftShield()) / (playerScript.fShieldTime)), (DesignColumnWidth), (DesignRowHigh * playerScript.GetTimeLeftShield() / playerScript.fShieldTime));
		
			if (playerScript.GetTimeLeftShield() >= playerScript.fShieldTime*0.7f)
			{
				GUI.DrawTexture(labelShots, GreenBar);
			}
			else if (playerScript.GetTimeLeftShield() >= playerScript.fShieldTime*0.3f)
			{
				GUI.DrawTexture(labelShots, OrangeBar);
			}
			else
			{
				GUI.DrawTexture(labelShots, RedBar);
			}		
			GUI.DrawTexture(labelBackShield, ShieldBack);
		}
		
		//radar
		if (playerScript.IsPlayerRadarActive())
		{
			//Key topbar
			ActualDesignRow = 1;
			ActualDesignColumn = 4;
			// Radar, light, rocks blower and double fire all draw into column 4 with
			// labelBackPresent, so when several are active the one drawn last in this order covers
			// the others.
			labelShots = new Rect((DesignColumnOffset+DesignColumnWidth) * (ActualDesignColumn-1), DesignRowHigh * (ActualDesignRow - 1) + (DesignRowHigh * (playerScript.fPlayerRadarTime - playerScript.GetTimeLeftPlayerRadar()) / (playerScript.fPlayerRadarTime)), (DesignColumnWidth), (DesignRowHigh * playerScript.GetTimeLeftPlayerRadar() / playerScript.fPlayerRadarTime));
		
			if (playerScript.GetTimeLeftPlayerRadar() >= playerScript.fPlayerRadarTime*0.7f)
			{
				GUI.DrawTexture(labelShots, GreenBar);
			}
			else if (playerScript.GetTimeLeftPlayerRadar() >= playerScript.fPlayerRadarTime*0.3f)
			{
				GUI.DrawTexture(labelShots, OrangeBar);
			}
			else
			{
				GUI.DrawTexture(labelShots, RedBar);
			}		
			GUI.DrawTexture(labelBackPresent, RadarBack);
		}
		
		//light
		if (playerScript.IsPlayerLightActive())
		{
			//Key topbar
			ActualDesignRow = 1;
			ActualDesignColumn = 4;
			// Same layout and colour thresholds as the radar bar, driven by the light timer.
			labelShots = new Rect((DesignColumnOffset+DesignColumnWidth) * (ActualDesignColumn-1), DesignRowHigh * (ActualDesignRow - 1) + (DesignRowHigh * (playerScript.fPlayerLightTime - playerScript.GetTimeLeftPlayerLight()) / (playerScript.fPlayerLightTime)), (DesignColumnWidth), (DesignRowHigh * playerScript.GetTimeLeftPlayerLight() / playerScript.fPlayerLightTime));
		
			if (playerScript.GetTimeLeftPlayerLight() >= playerScript.fPlayerLightTime*0.7f)
			{
				GUI.DrawTexture(labelShots, GreenBar);
			}
			else if (playerScript.GetTimeLeftPlayerLight() >= playerScript.fPlayerLightTime*0.3f)
			{
				GUI.DrawTexture(labelShots, OrangeBar);
			}
			else
			{
				GUI.DrawTexture(labelShots, RedBar);
			}		
			GUI.DrawTexture(labelBackPresent, LightBack);	
		}
		
		//Blower
		if (playerScript.IsPlayerRocksBlowerActive())
		{
			//Key topbar
			ActualDesignRow = 1;
			ActualDesignColumn = 4;
			// Same pattern for the rocks blower timer.
			labelShots = new Rect((DesignColumnOffset+DesignColumnWidth) * (ActualDesignColumn-1), DesignRowHigh * (ActualDesignRow - 1) + (DesignRowHigh * (playerScript.fPlayerRocksBlowerTime - playerScript.GetTimeLeftPlayerRocksBlower()) / (playerScript.fPlayerRocksBlowerTime)), (DesignColumnWidth), (DesignRowHigh * playerScript.GetTimeLeftPlayerRocksBlower() / playerScript.fPlayerRocksBlowerTime));
		
			if (playerScript.GetTimeLeftPlayerRocksBlower() >= playerScript.fPlayerRocksBlowerTime*0.7f)
			{
				GUI.DrawTexture(labelShots, GreenBar);
			}
			else if (playerScript.GetTimeLeftPlayerRocksBlower() >= playerScript.fPlayerRocksBlowerTime*0.3f)
			{
				GUI.DrawTexture(labelShots, OrangeBar);
			}
			else
			{
				GUI.DrawTexture(labelShots, RedBar);
			}		
			GUI.DrawTexture(labelBackPresent, RocksBlowerBack);
		}
		
		if (playerScript.IsPlayerDoubleFireActive())
		{
			//Key topbar
			ActualDesignRow = 1;
			ActualDesignColumn = 4;
			// Same pattern for the double fire timer.
			labelShots = new Rect((DesignColumnOffset+DesignColumnWidth) * (ActualDesignColumn-1), DesignRowHigh * (ActualDesignRow - 1) + (DesignRowHigh * (playerScript.fPlayerDoubleFireTime - playerScript.GetTimeLeftPlayerDoubleFire()) / (playerScript.fPlayerDoubleFireTime)), (DesignColumnWidth), (DesignRowHigh * playerScript.GetTimeLeftPlayerDoubleFire() / playerScript.fPlayerDoubleFireTime));
		
			if (playerScript.GetTimeLeftPlayerDoubleFire() >= playerScript.fPlayerDoubleFireTime*0.7f)
			{
				GUI.DrawTexture(labelShots, GreenBar);
			}
			else if (playerScript.GetTimeLeftPlayerDoubleFire() >= playerScript.fPlayerDoubleFireTime*0.3f)
			{
				GUI.DrawTexture(labelShots, OrangeBar);
			}
			else
			{
				GUI.DrawTexture(labelShots, RedBar);
			}		
			GUI.DrawTexture(labelBackPresent, DoubleFireBack);
		}
		
		//Szene Score -> Player Score
		GUI.skin.label.fontSize = GameConsts.GUISize.TextSize_small;
		// Score is shown left-aligned in small text inside the two-column slot.
		GUI.skin.label.alignment = TextAnchor.MiddleLeft;
		GUI.Label(labelScore, lPlayerScore.ToString());
		
		// Pushes the current score to GameManager on every GUI pass.
		GameManager.Instance.PlayerScore = lPlayerScore;
		
		//LevelRemain
		GUI.DrawTexture(labelTimeLeft, Watch);
		// At ten seconds or less the clock turns red, uses the larger font and ticks; the "#"
		// format rounds to a whole number, so 9.6 shows as 10 and 0.4 shows no digits.
		if (timeLeft <= 10)
		{
			GUI.skin.label.alignment = TextAnchor.MiddleCenter;		
			GUI.skin.label.fontSize = GameConsts.GUISize.TextSize_normal;
			GUI.contentColor = Color.red;
			GUI.Label(labelTimeLeft, timeLeft.ToString("#"));
			
			// The text changes about once a second, so the button sound plays about once per
			// displayed second.
			if (sOldTime != timeLeft.ToString("#"))
			{
				SoundEffectsHelper.Instance.MakeButtonPushSound();
				sOldTime = timeLeft.ToString("#");
			}
		}
		else
		{
			// Above ten seconds the small font is used and the content colour is left unchanged.
			GUI.skin.label.alignment = TextAnchor.MiddleCenter;
			GUI.skin.label.fontSize = GameConsts.GUISize.TextSize_small;
			GUI.Label(labelTimeLeft, timeLeft.ToString("#"));
		}
	}
}
