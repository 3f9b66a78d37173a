/*
 * Shows one mission's levels as buttons in a modal window that leaves a tenth of the screen free
 * on each side. Start reads the selected mission and its level count from GameManager and works
 * out the window size. OnGUI draws the window on every GUI pass. LevelWindow draws a shadowed
 * headline and mission name, one button per level and an exit button in the bottom-right cell. A
 * level button stores the level's number among all levels in GameManager and loads the single game
 * scene.
 */
using UnityEngine;

/// <summary>
/// The mission map (scene "Mission"): the selected mission's levels, one button each to play it,
/// and the way back to the menu.
/// </summary>
public class MissionScript : MonoBehaviour {

	public GUISkin jalleroSkin;
	public Texture2D ExitImage;

	private Texture2D ButtonBackBlackTexture;

	int nCountLevel = 1;
	int nActiveMission = -1;

	int WindowLevelYOffset;
	int WindowLevelXOffset;
	int WindowLevelHeight;
	int WindowLevelWidth;

	void Start () {
		// The mission is read from GameManager, so it has to be selected before this scene loads;
		// the -1 above is only replaced here.
		nActiveMission = GameManager.Instance.SelectedMission;
		nCountLevel = GameManager.Instance.GetLevelCountByNumber(nActiveMission);

		ButtonBackBlackTexture = (Texture2D)Resources.Load("button_back_black");

		// sized as FinishLevelScript's window: a tenth of the screen free on every side
		WindowLevelYOffset = Screen.height / 10;
		WindowLevelXOffset = Screen.width / 10;
		WindowLevelHeight = Screen.height - 2 * WindowLevelYOffset;
		WindowLevelWidth = Screen.width - 2 * WindowLevelXOffset;
	}

	void OnGUI () {
		GUI.skin = jalleroSkin;

		GUI.ModalWindow (0, new Rect (WindowLevelXOffset, WindowLevelYOffset, WindowLevelWidth, WindowLevelHeight), LevelWindow, string.Empty);
	}

	void LevelWindow(int windowID)
	{
		// A button cell is a fifth of the window width, and the header row uses the same height.
		// On 1080x1920 the window is 864 by 1536, so a cell is 172 and four levels get (1536 -
		// 688) / 4 = 212 each.
		int buttonHeight = WindowLevelWidth / 5;
		int headerRowHeight = buttonHeight;
		int levelButtonHeight = (WindowLevelHeight - 4 * buttonHeight) / nCountLevel;
		// The level buttons are two thirds of the window width and start at one sixth, which
		// centres them.
		int levelButtonWidth = WindowLevelWidth - (WindowLevelWidth / 3);


		string sMissionName = "";
		int nPreSizeLabel = GUI.skin.label.fontSize;
		int nPreSizeButton = GUI.skin.button.fontSize;

		Color cPreLabelColor = GUI.contentColor;

		GUI.skin.label.fontSize = GameConsts.GUISize.HeadlineTextSize_normal;
		GUI.contentColor = Color.cyan;
		// The text is drawn first in cyan 2 pixels to the right and then in red on top, so the
		// cyan shows as a shadow. The mission name below does the same, 5 pixels apart and half a
		// row lower.
		Rect Xlabel = new Rect (2, 0, WindowLevelWidth,  headerRowHeight);
		GUI.Label(Xlabel,TextLanguageScript.Instance.GetText ("11"));

		GUI.contentColor = Color.red;
		Xlabel = new Rect (0, 0, WindowLevelWidth,  headerRowHeight);
		GUI.Label(Xlabel,TextLanguageScript.Instance.GetText ("11"));

		GUI.skin.label.fontSize = GameConsts.GUISize.HeadlineTextSize_large;
		GUI.contentColor = Color.cyan;
		Xlabel = new Rect (5, headerRowHeight/2, WindowLevelWidth,  headerRowHeight);
		sMissionName = GameManager.Instance.GetAchievementNameByNumber(nActiveMission);
		GUI.Label (Xlabel, sMissionName);

		GUI.contentColor = Color.red;
		Xlabel = new Rect (0, headerRowHeight/2, WindowLevelWidth,  headerRowHeight);
		sMissionName = GameManager.Instance.GetAchievementNameByNumber(nActiveMission);
		GUI.Label (Xlabel, sMissionName);

		GUI.skin.button.fontSize = GameConsts.GUISize.ButtonTextSize_normal;

		GUI.contentColor = Color.cyan;
		for (int i = 1; i <= nCountLevel; i++)
		{
			// The black texture box is drawn behind each button, with the same rect.
			GUI.Box (new Rect (WindowLevelWidth / 6, 2*headerRowHeight + (i-1) * levelButtonHeight, levelButtonWidth,  levelButtonHeight), ButtonBackBlackTexture);	

			// The "#" format gives the plain number, so level 1 reads as "1".
			if(GUI.Button (new Rect (WindowLevelWidth / 6, 2*headerRowHeight + (i-1) * levelButtonHeight, levelButtonWidth,  levelButtonHeight), TextLanguageScript.Instance.GetText("8")+" "+i.ToString("#")))
			{
				SoundEffectsHelper.Instance.MakeButtonPushSound();
				// the number among all levels: mission 2's first level is 5
				StartMission ((nActiveMission - 1) * GameConsts.Progression.MaxLevel + i);
			}	
		}

		// The skin's sizes and colour are put back before the exit button, so it is drawn with the
		// original settings.
		GUI.skin.label.fontSize = nPreSizeLabel;
		GUI.skin.button.fontSize = nPreSizeButton;
		GUI.contentColor = cPreLabelColor;


		// The exit button sits in the fifth cell across, in the window's bottom row.
		Rect ExitRect = new Rect (4*buttonHeight, WindowLevelHeight - headerRowHeight, buttonHeight,  buttonHeight);
		if (GUI.Button (ExitRect, ExitImage))
		{
			SoundEffectsHelper.Instance.MakeButtonPushSound();
			Application.LoadLevel ("Menu");
		}

	}

	void Update () 
	{
		// Escape quits the application here instead of going back to the menu.
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			Application.Quit();
		}
	}

	/// <summary>
	/// Plays level PnNumber (1 to 24) in the game scene. This always returns true after the scene
	/// load is requested.
	/// </summary>
	bool StartMission(int PnNumber)
	{
		bool nAccess = true;

		// The level number is stored in the GameManager instance so it is still there after
		// Level_01 loads.
		GameManager.Instance.Level = PnNumber;
		Application.LoadLevel ("Level_01");

		return nAccess;
	}
}
