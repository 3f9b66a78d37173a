/*
 * Builds a settings screen with Unity's immediate-mode GUI: the screen height is cut into eight
 * equal rows, and each OnGUI call draws a title, three localized captions, a sound toggle, a speed
 * slider, an auto-login toggle and a back button into those rows. Start must run first, since it
 * computes the row height, loads the textures from Resources and copies the saved sound,
 * auto-login and speed values from GameManager.Instance.Progress into local fields. Each change
 * made through a control is written back to that progress object and saved to disk at once.
 * Pressing Escape quits the application from Update.
 */
using System;
using UnityEngine;
using UnityEngine.SocialPlatforms;

public class SettingScript : MonoBehaviour {


	public GUISkin jalleroSkin;
	public Texture2D TitleImage;
	public Texture2D ExitImage;

	private Texture2D ControlBoxTexture;

	private Texture2D ControlTouchSelectTexture;
	private Texture2D ControlTouchTexture;
	private Texture2D ControlAcceleratorSelectTexture;
	private Texture2D ControlAcceleratorTexture;
	private Texture2D ControlButtonSelectTexture;
	private Texture2D ControlButtonTexture;
	
	private Texture2D SoundOnButtonTexture;
	private Texture2D SoundOffButtonTexture;
	
	private Vector2 scrollViewVector = Vector2.zero;
	private string innerText = "I am inside the ScrollView";

	private Texture2D LabelBack;

	private Texture2D GooglePlayServiceLoginActiveTexture;
	private Texture2D GooglePlayServiceLogoutActiveTexture;


	private float fSpeedSliderValue;
	
	private int selectionGridInt;

	private int nCountLevel = 1;
		
	private int MaxMissions = GameConsts.Progression.MaxMission;
	
	/// <summary>
	/// Number of equal horizontal bands the screen is cut into; Start divides Screen.height by it.
	/// </summary>
	private const int DesignRows = 8;
	/// <summary>
	/// Set once in Start, so a later change of Screen.height is not picked up, while OnGUI reads
	/// Screen.width afresh on each call.
	/// </summary>
	private int DesignRowHigh;
	/// <summary>
	/// One-based; row n starts at y = DesignRowHigh * (n - 1).
	/// </summary>
	private int ActualDesignRow;
	
	private Boolean bLevelStart;
	
	private int WindowLevelYOffset;
	private int WindowLevelXOffset;
	private int WindowLevelHeight;
	private int WindowLevelWidth;
	
	private bool bRet1;
	private bool bRet2;
	private bool bRet3;
	private bool bRet;
	
	/// <summary>
	/// Mirrors the saved sound flag and picks which toggle texture OnGUI draws; it is flipped
	/// together with the progress value on each click.
	/// </summary>
	private bool bSound;
	
	private bool bAutoLogin;
	
	
	bool[] nAchievStates;
	
	

	// Use this for initialization
	void Start () {
		
		DesignRowHigh = Screen.height / DesignRows;
		
		ActualDesignRow = 0;
		
		bLevelStart = false;
		
		ControlBoxTexture = (Texture2D) Resources.Load("level_back");



		ControlTouchSelectTexture = (Texture2D) Resources.Load("Settings/button_round_ctrl_touch_select");
		ControlTouchTexture = (Texture2D) Resources.Load("Settings/button_round_ctrl_touch");

		ControlAcceleratorSelectTexture = (Texture2D) Resources.Load("Settings/button_round_ctrl_accel_select");
		ControlAcceleratorTexture = (Texture2D) Resources.Load("Settings/button_round_ctrl_accel");

		ControlButtonSelectTexture = (Texture2D) Resources.Load("Settings/button_round_ctrl_button_select");
		ControlButtonTexture = (Texture2D) Resources.Load("Settings/button_round_ctrl_button");
		
		
		SoundOnButtonTexture = (Texture2D) Resources.Load("Settings/SpeakerButton");
		SoundOffButtonTexture = (Texture2D) Resources.Load("Settings/SpeakerButtonOff");
		
		LabelBack = (Texture2D) Resources.Load("Settings/SettingBack");
		
		GooglePlayServiceLoginActiveTexture = (Texture2D) Resources.Load("button_round_active_green");
		GooglePlayServiceLogoutActiveTexture = (Texture2D) Resources.Load("button_round_active_red");
		
		bRet1 = true;
		bRet = false;

		
		// bSound keeps its default false when sound is off, so only the true case needs setting.
		if(GameManager.Instance.Progress.Sound)
		{
			bSound = true;
		}
		
		if(GameManager.Instance.Progress.AutoLogin)
		{
			bAutoLogin = true;
		}
		else
		{
			bAutoLogin = false;
		}
		
		// Seeds the slider so it starts at the saved speed rather than the field default of zero.
		fSpeedSliderValue = GameManager.Instance.Progress.Speed;
		


	}
	
	void OnGUI () 
	{

		GUI.skin = jalleroSkin;

		int ButtonsPerRow = 5;

		int ButtonHigh = 0;
		int ButtonLeftOffset = 0;

		// Chooses a square button side: the row height if five of those fit across, else a fifth
		// of the width. E.g. at 1280x800 rows are 100 high and 1280 / 5 = 256 > 100, so the side
		// is 100 and the offset (1280 - 500) / 5 - 1 = 155; at 400x800, 80 is not above 100, so
		// the side is 80 and the offset 0.
		if(Screen.width / ButtonsPerRow > DesignRowHigh)
		{
			ButtonHigh = DesignRowHigh;
			ButtonLeftOffset = (Screen.width - DesignRowHigh * ButtonsPerRow) / ButtonsPerRow - 1;


		}
		else
		{
			ButtonHigh = Screen.width / ButtonsPerRow;
			 ButtonLeftOffset = 0;

		}

		// The skin's font sizes and content color are kept here and restored at the end, since the
		// label font size is changed on the shared skin below.
		int oldFontSize = GUI.skin.label.fontSize; 
		
		int oldButFontSize = GUI.skin.button.fontSize; 
		
		Color oldColor = GUI.contentColor;

		ActualDesignRow = 1;

		Rect UpperRow = new Rect(0, DesignRowHigh * (ActualDesignRow-1), Screen.width, DesignRowHigh);	
		GUI.Label(UpperRow, TitleImage);
		

		ActualDesignRow = 2;
		
		GUI.skin.label.fontSize = GameConsts.GUISize.TextSize_small;
		// Captions fill only the lower half of their row, starting DesignRowHigh / 2 below its
		// top, with a 10-pixel margin on each side.
		Rect Desc1 = new Rect(10, DesignRowHigh * (ActualDesignRow-1)+DesignRowHigh/2, Screen.width-20, DesignRowHigh/2);
		GUI.DrawTexture(Desc1,LabelBack);
		GUI.Label(Desc1, TextLanguageScript.Instance.GetText("10"));	
		
		ActualDesignRow = 3;
		
		Rect buttonSound = new Rect(0, DesignRowHigh * (ActualDesignRow-1),Screen.width, DesignRowHigh);
		
		// The button shows the current state's texture; a click flips the saved flag, saves, and
		// updates bSound so the next OnGUI call draws the other texture.
		if(bSound)
		{
			if(GUI.Button(buttonSound, SoundOnButtonTexture))
			{
				GameManager.Instance.Progress.Sound = false;
				// The signed-in social user's name is passed; there is one save file for every user.
				GameManager.Instance.Progress.SaveToDisk(Social.localUser.userName);
				bSound = false;
			}
		}
		else
		{
			if(GUI.Button(buttonSound, SoundOffButtonTexture))
			{
				GameManager.Instance.Progress.Sound = true;
				GameManager.Instance.Progress.SaveToDisk(Social.localUser.userName);
				bSound = true;
			}
		}
		
		ActualDesignRow = 4;
		
		GUI.skin.label.fontSize = GameConsts.GUISize.TextSize_small;
		Rect Desc2 = new Rect(10, DesignRowHigh * (ActualDesignRow-1)+DesignRowHigh/2, Screen.width-20, DesignRowHigh/2 );
		
		GUI.DrawTexture(Desc2,LabelBack);
		GUI.Label(Desc2, TextLanguageScript.Instance.GetText("14"));

		ActualDesignRow = 5;
		
		// Starts a fifth of a row down and is a full row high, so its rect reaches into row 6.
		Rect SpeedBar = new Rect(10, DesignRowHigh * (ActualDesignRow-1)+DesignRowHigh/5, Screen.width-20, DesignRowHigh );
		
		// The slider runs from 1 to 10.
		fSpeedSliderValue = GUI.HorizontalSlider(SpeedBar, fSpeedSliderValue, 1f, 10);
		
		// HorizontalSlider returns a value on every call, so saving only on an exact change keeps
		// the file from being rewritten each frame.
		if(GameManager.Instance.Progress.Speed != fSpeedSliderValue)
		{
			GameManager.Instance.Progress.Speed = fSpeedSliderValue;
			GameManager.Instance.Progress.SaveToDisk(Social.localUser.userName);
		}
		
		ActualDesignRow = 6;
		
		GUI.skin.label.fontSize = GameConsts.GUISize.TextSize_small;
		Rect Desc3 = new Rect(10, DesignRowHigh * (ActualDesignRow-1)+DesignRowHigh/2, Screen.width-20, DesignRowHigh/2);
		GUI.DrawTexture(Desc3,LabelBack);
		GUI.Label(Desc3, TextLanguageScript.Instance.GetText("27"));	
		
		ActualDesignRow = 7;
		
		
		
		Rect ButtonAutoLogin = 	new Rect( 0, DesignRowHigh * (ActualDesignRow-1), Screen.width, DesignRowHigh);
		
		if(bAutoLogin)
		{
			if(GUI.Button(ButtonAutoLogin,GooglePlayServiceLoginActiveTexture))
			{
				GameManager.Instance.Progress.AutoLogin = false;
				GameManager.Instance.Progress.SaveToDisk(Social.localUser.userName);
				bAutoLogin = false;
			}
		}
		else
		{
			if(GUI.Button(ButtonAutoLogin,GooglePlayServiceLogoutActiveTexture))
			{
				GameManager.Instance.Progress.AutoLogin = true;
				GameManager.Instance.Progress.SaveToDisk(Social.localUser.userName);
				bAutoLogin = true;
			}
		}
		
		ActualDesignRow = 8;
		
		// Places the back button in the fifth slot of the last row: x = 4 * side + 5 * offset,
		// e.g. 4 * 100 + 5 * 155 = 1175 in the 1280-wide case, ending at 1275.
		Rect ButtonGoBack = 	new Rect((ButtonsPerRow-1) * ButtonHigh + (ButtonsPerRow-0)*ButtonLeftOffset, DesignRowHigh * (ActualDesignRow-1), ButtonHigh, ButtonHigh);
		
		if(GUI.Button(ButtonGoBack, ExitImage))	
		{
			// Loads the scene named "Menu".
			Application.LoadLevel("Menu");
		}

		GUI.skin.label.fontSize = oldFontSize;

		GUI.skin.button.fontSize= oldButFontSize; 
		GUI.contentColor = oldColor;
		
	}
	
	
	/// <summary>
	/// Clears bRet1, bRet2, bRet3 and bRet, and always returns true.
	/// </summary>
	private bool SetMeOnly()
	{
		bRet1 = false;
		bRet2 = false;
		bRet3 = false;
		
		bRet = false;
		
		return true;
	}



	// Update is called once per frame
	void Update () {
		
		//return to exit
		 if (Input.GetKeyDown(KeyCode.Escape)) 
		  {
		    	// Escape closes the whole application rather than going to the Menu scene as the
		    	// back button does.
		    	Application.Quit();
		  }
		
	}
}
