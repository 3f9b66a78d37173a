/*
 * A test screen built with Unity's immediate-mode GUI that runs the game's Google Play Games calls
 * and shows each result as text. Start loads two copies of the game progress, one from disk and
 * one from the play service, sets the row height and asks GameManager to authenticate. OnGUI draws
 * every control again each frame: buttons query or change state and write their answer into
 * onscreenMessage, which a label further down the same pass draws. The mission grid sets
 * sActiveMission, and later buttons turn it into achievement and leaderboard ids. Merge combines
 * the two progress copies and saves the disk copy again.
 */
using UnityEngine;
using System;

public class TestGooglePlayScript : MonoBehaviour {
	#region public properties
	public GUISkin    schiebelSkin;
	public Texture2D  SettingImage;
	public Texture2D  AboutImage;
	public Texture2D  ExitImage;
	public Texture2D  LeaderboardImage;
	public Texture2D  AchievementImage;
	#endregion
	#region private properties
	/// <summary>
	/// Shared output of every button: each click overwrites it, and the row-8 label shows whatever
	/// the last action left there.
	/// </summary>
	private string onscreenMessage;
	private string sId;
	/// <summary>
	/// Mission picked in the scroll grid, "Base" until one is picked; its name is passed to
	/// GetLevelStates, GetAchievementId and GetLeaderBoardId.
	/// </summary>
	private string sActiveMission;
	/// <summary>
	/// This array and the next are filled only when the L-States or M-States button is pressed.
	/// </summary>
	private bool[] bLevelStates;
	private bool[] bAchieveState;
	private bool bRet;
	
	private Texture2D GooglePlayServiceLoginActiveTexture;
	private Texture2D GooglePlayServiceLogoutActiveTexture;
	private Texture2D GooglePlayServiceLoginInactiveTexture;
	private Texture2D GooglePlayServiceLogoutInactiveTexture;
	/// <summary>
	/// Service and disk copies are kept side by side so Merge can combine them without reloading
	/// the disk copy.
	/// </summary>
	private GameProgress localProgressPlay;
	private GameProgress localProgressDisc;
	/// <summary>
	/// The screen height is split into this many bands; for example, a height of 1920 gives
	/// DesignRowHigh = 192 pixels.
	/// </summary>
	private const int DesignRows = 10;
	private int DesignRowHigh;
	/// <summary>
	/// Row numbers are 1-based, so a control's y position is DesignRowHigh*(ActualDesignRow-1), and
	/// row 1 starts at y 0.
	/// </summary>
	private int ActualDesignRow;
	private Vector2 scrollViewVector = Vector2.zero;
	private int MaxMissions = GameConsts.Progression.MaxMission;
	/// <summary>
	/// Numeric value of the text field; text that does not parse keeps the previous value.
	/// </summary>
	private int nLevel =1;
	private string sLevel ="1";
	#endregion
	
	// Use this for initialization
	void Start () {
		// Disk progress is the one save file; the service copy is read separately so the two can
		// be compared and merged later.
		localProgressDisc  = GameProgress.LoadFromDisk(Social.localUser.userName);
		localProgressPlay = GameManager.Instance.GetAllAchievementProgressFromPlayService();
		// Integer division, so any remainder pixels at the bottom are dropped.
		DesignRowHigh      = Screen.height/DesignRows;
		ActualDesignRow    = 0;
		onscreenMessage    = "INFO";
		sId                = "Id";
		sActiveMission     = "Base";
		GameManager.Instance.Authenticate();

		// Textures are loaded by name from a Resources folder; the green and red pairs show which
		// of login and logout can be used now.
		GooglePlayServiceLoginActiveTexture 	= (Texture2D)Resources.Load("button_round_active_green");
		GooglePlayServiceLogoutActiveTexture 	= (Texture2D)Resources.Load("button_round_active_red");
		GooglePlayServiceLoginInactiveTexture 	= (Texture2D)Resources.Load("button_round_inactive_green");
		GooglePlayServiceLogoutInactiveTexture 	= (Texture2D)Resources.Load("button_round_inactive_red");
	}
	
	void OnGUI() {
		// nXpos is 0, so every offset built from it below adds nothing.
		int nXpos = 0;
		int nRowY = 0;
		int nNumX = 5;
		// Columns are one fifth of the width, but buttons are one sixth wide, which leaves a gap;
		// for example, a width of 1080 gives 216-pixel columns and 180-pixel buttons.
		int nWidthX = Screen.width/nNumX;
		int nNumY = 6;
		int nWidthY = Screen.width/nNumY;
		
		if (sLevel.Length>0) {
				int nParsedLevel;
				// An empty or non-numeric field leaves nLevel unchanged.
				if (int.TryParse(sLevel, out nParsedLevel)) {
					nLevel = nParsedLevel;
				}
		}
		GUI.skin.button.fontSize = GameConsts.GUISize.TextSize_small;
		
		ActualDesignRow = 1;
		GUI.color = Color.white;
		// Exactly one of login and logout is clickable. A button drawn while GUI.enabled is false
		// never returns true, so the call inside it cannot run.
		if(GameManager.Instance.Authenticated) {
			GUI.enabled = true;
			if(GUI.Button(new Rect(Screen.width/5, DesignRowHigh*(ActualDesignRow-1), Screen.width/5, Screen.width/5), GooglePlayServiceLogoutActiveTexture)){
				GameManager.Instance.SignOut();
			}
			GUI.enabled = false;
			if(GUI.Button(new Rect(0, DesignRowHigh*(ActualDesignRow-1), Screen.width/5, Screen.width/5), GooglePlayServiceLoginInactiveTexture)) {
				GameManager.Instance.Authenticate();
			}
			
		}
		else {
			GUI.enabled = false;
			if(GUI.Button(new Rect(Screen.width/5, DesignRowHigh*(ActualDesignRow-1), Screen.width/5, Screen.width/5), GooglePlayServiceLogoutInactiveTexture)){
				GameManager.Instance.SignOut();
			}
			GUI.enabled = true;
			if(GUI.Button(new Rect(0, DesignRowHigh*(ActualDesignRow-1), Screen.width/5, Screen.width/5), GooglePlayServiceLoginActiveTexture)) {
				GameManager.Instance.Authenticate();
			}
		}
		// Re-enabled so that every control after this point can be clicked.
		GUI.enabled = true;
		// LevelStates
		if (GUI.Button(new Rect(2*Screen.width/5, DesignRowHigh*(ActualDesignRow-1), Screen.width/5, Screen.width/5), "L-States")) {
				try {
					bLevelStates = GameManager.Instance.GetLevelStates(sActiveMission);
					// Builds text such as "Level: [0]True|[1]False". A null array or any thrown
					// exception ends in "Ups".
					for (int i=0; i<bLevelStates.Length; i++){
						if (i==0) {
							onscreenMessage = "Level: [" + i + "]" + bLevelStates[i];
						}
						else {
							onscreenMessage = onscreenMessage + "|[" + i + "]" + bLevelStates[i];
						}
					}
					} 
    				catch  
    				{
						onscreenMessage = "Ups";
				}
		}
		// MissionStates
		if (GUI.Button(new Rect(3*Screen.width/5, DesignRowHigh*(ActualDesignRow-1), Screen.width/5, Screen.width/5), "M-States")) {
				try {
					bAchieveState = GameManager.Instance.GetAchievementStates();
					for (int i=0; i<bAchieveState.Length; i++){
						if (i==0) {
							onscreenMessage = "Ach: [" + i + "]" + bAchieveState[i];
						}
						else {
							onscreenMessage = onscreenMessage + "|[" + i + "]" + bAchieveState[i];
						}
					}
					} 
    				catch  
    				{
						onscreenMessage = "Ups";
				}
		}
		
		
		ActualDesignRow = 2;
		int nCounter =1;
		int nSpalte = 0;
		int nZeile = 0;
		int nSpan = 5;
		// With nXpos at 0 this is Screen.width/5, so five square cells fill the width.
		int nCellsize = (Screen.width - nXpos *(nSpan + 1))/nSpan ;
		int nEnde = MaxMissions;
		float fBerechnung = (1.0f * nEnde)/nSpan; 
		// nEnde/nSpan is integer division before CeilToInt, so the check below adds the row for
		// the remainder; for example, 12 missions give 2 and then 3 rows, because 2.4 > 2.
		int nHoehe = Mathf.CeilToInt((nEnde/nSpan));
		if (nHoehe< fBerechnung) {
			nHoehe++;
		}
		#region missionselect
		// The viewport starts at row 2 and is two rows shorter than the screen; the content
		// rectangle is the whole grid, so scrolling appears only when the grid is taller than
		// that.
		scrollViewVector = GUI.BeginScrollView(
	  	new Rect(nXpos, DesignRowHigh*(ActualDesignRow-1), Screen.width, Screen.height - 2 * DesignRowHigh ), 
    	scrollViewVector, 
    	new Rect(0, 0, nSpan*nCellsize, (nCellsize)*nHoehe));
 
		// Defaults
		GUI.enabled = true;
		nCounter = 1;
		nZeile = 0;
		// nCounter advances once per column even past nEnde, so the last row is padded with
		// skipped cells; with 12 missions the third row draws 11 and 12 and the counter ends at
		// 16.
		while (nCounter <= nEnde) {
			nSpalte = 0;
			while (nSpalte <nSpan) {
				if (nCounter <= nEnde) {
					// Step    		
					if(GUI.Button(new Rect(nSpalte*nCellsize,nZeile*nCellsize, nCellsize, nCellsize), GameManager.Instance.GetAchievementNameByNumber(nCounter))){
						sActiveMission = GameManager.Instance.GetAchievementNameByNumber(nCounter);
					}
				}
				nSpalte++;
				nCounter++;
			}
			nZeile++;
		}
		GUI.EndScrollView();
		#endregion
		
		ActualDesignRow = 3;
		nRowY = DesignRowHigh*(ActualDesignRow-1);
		
		var rect1 = new Rect(nXpos, nRowY, nWidthY, nWidthY);
		var rect2 = new Rect(nWidthX, nRowY, nWidthY, nWidthY);
		var rect3 = new Rect(2 * nWidthX, nRowY, nWidthY, nWidthY);
		var rect4 = new Rect(3 * nWidthX, nRowY, nWidthY, nWidthY);
		var rect5 = new Rect(4 * nWidthX, nRowY, nWidthY, nWidthY);
		
		// Current step
		if (GUI.Button(rect1, "CurStep")) {
				try {
					 // Looks up the achievement id from the selected mission name, then asks for
					 // its current step.
					 int nRetStep = GameManager.Instance.GetAchievementCurrentStep(GameManager.Instance.GetAchievementId(sActiveMission));
					 onscreenMessage = "Current step: " + Convert.ToString(nRetStep);
				}
				catch {
					onscreenMessage = "Ups";
				}
		}
		// Sound
		if (GUI.Button(rect2, "Sound")) {
				try {
					if (GameManager.Instance.Progress.Sound ) {
						 onscreenMessage = "is on";
						}
					else {
						 onscreenMessage = "is off";
					}
				}
				catch {
					onscreenMessage = "Ups";
				}
		}
		// Progress
		if (GUI.Button(rect3, "RProgress")) {
				try {
					double dRetStep = GameManager.Instance.GetAchievementProgress(GameManager.Instance.GetAchievementId(sActiveMission));
					// Exact comparison with 100, so a value such as 99.9 shows as a percentage.
					if (dRetStep ==100) {
						 onscreenMessage = "Mission complete";
						}
					else {
						 onscreenMessage = "Mission state: " + Convert.ToString(dRetStep) + " %";
					}
				}
				catch {
					onscreenMessage = "Ups";
				}
		}
		// Level
		if (GUI.Button(rect4, "NextLev")) {
				try {
					int ret =  GameManager.Instance.Progress.GetNextLevel();
					onscreenMessage = "NextLevel: " + Convert.ToString(ret);
				}
				catch {
					onscreenMessage = "Ups";
				}
		}
		// Level
		sLevel = GUI.TextField(rect5, sLevel, 2);

		ActualDesignRow = 4;
		nRowY = DesignRowHigh*(ActualDesignRow-1);
		
		var rect6 = new Rect(nXpos, nRowY, nWidthY, DesignRowHigh);
		var rect7 = new Rect(nWidthX, nRowY, nWidthY, DesignRowHigh);
		var rect8 = new Rect(2 * nWidthX, nRowY, nWidthY, DesignRowHigh);
		var rect9 = new Rect(3 * nWidthX, nRowY, nWidthY, DesignRowHigh);
		var rect10 = new Rect(4 * nWidthX, nRowY, nWidthY, DesignRowHigh);
		
		// Post
		if(GUI.Button(rect6, "PostScore")) {
			// Always posts the fixed score 800 to the leaderboard of the selected mission.
			if (GameManager.Instance.PostToLeaderboard(800, GameManager.Instance.GetLeaderBoardId(sActiveMission))) {
					onscreenMessage = "Score ok";
				}
			else {
					onscreenMessage = "Score error";
				}
		}
		// Reset
		if(GUI.Button(rect7, "ResSave")) {
				// Marks the progress dirty before the reset call.
				GameManager.Instance.Progress.Dirty = true;
				bRet = GameManager.Instance.ResetProgress();
				if (bRet) {
					onscreenMessage = "Reveal ok";
				}
				else {
					onscreenMessage = "Reveal error";
				}
		}
		// LogIn
		if(GUI.Button(rect8, "LogIn")) {
			try{
				// Each step overwrites the message, so if Activate throws, the catch shows the
				// exception text. The sign-in result arrives later through the callback.
				GooglePlayGames.PlayGamesPlatform.DebugLogEnabled = true;
				onscreenMessage = "Nach DebugLogEnabled";
				GooglePlayGames.PlayGamesPlatform.Activate();
				onscreenMessage = "Nach Activate";
				Social.localUser.Authenticate((bool success) => {
    	  	              if (success) {
                    	        onscreenMessage = "Sign in ok";
                	        } else {
            	                onscreenMessage = "Failed to sign in with Google Play Games.";
        	                }
					});
				}
			catch (Exception ex) {
			  onscreenMessage = ex.Message + " :: " + ex.Source;
			}
		}
		// Scale
		if(GUI.Button(rect9, "Scale")) {
			float fScale = GameConsts.Resolution.GetResolutionScale();
			onscreenMessage = Convert.ToString(fScale);
		}
		// Screen
		if(GUI.Button(rect10, "Screen")) {
			onscreenMessage = Convert.ToString(Screen.height) + "/" + Convert.ToString(Screen.width);
		}

		ActualDesignRow = 5;
		nRowY = DesignRowHigh*(ActualDesignRow-1);
		
		var rect11 = new Rect(nXpos, nRowY, nWidthY, DesignRowHigh);
		var rect12 = new Rect(nWidthX, nRowY, nWidthY, DesignRowHigh);
		var rect13 = new Rect(2 * nWidthX, nRowY, nWidthY, DesignRowHigh);
		var rect14 = new Rect(3 * nWidthX, nRowY, nWidthY, DesignRowHigh);

		if(GUI.Button(rect11, "PrefStr")) {
			 onscreenMessage = localProgressDisc.ToString();
		}
		if(GUI.Button(rect12, "PrefStrGP")) {
			localProgressPlay = GameManager.Instance.GetAllAchievementProgressFromPlayService();
			 onscreenMessage = localProgressPlay.ToString();
		}
		if(GUI.Button(rect13, "Merge")) {
			int nSTufen = GameConsts.Progression.LevelCount;
			onscreenMessage = "";
			// For each level from 1 to LevelCount, merges the disk copy into the service copy and
			// records "M:" when MergeWith returns true, or "E:" when it returns false.
			for (int i = 1; i <= nSTufen; i++) {
				if (localProgressPlay.GetLevelProgress(i).MergeWith(localProgressDisc.GetLevelProgress(i))) {
					onscreenMessage = onscreenMessage + " M:" + localProgressPlay.GetLevelProgress(i).Level.ToString("#");
				}
				else {
					onscreenMessage = onscreenMessage + " E:" + localProgressPlay.GetLevelProgress(i).Level.ToString("#");
				}
			}
			// The disk copy then takes in the merged service data and is saved under the current
			// user name.
			localProgressDisc.MergeWith(localProgressPlay);
			// Sichern
			localProgressDisc.SaveToDisk(Social.localUser.userName);
		}
		// Achievement values
		if(GUI.Button(rect14, "ArchState")) {
			onscreenMessage =  GameManager.Instance.GetAllAchievementValuesFromPlayServiceAsString();
		}
		
		ActualDesignRow = 6;
		nRowY = DesignRowHigh*(ActualDesignRow-1);
		
		var rect15 = new Rect(nXpos, nRowY, nWidthY, DesignRowHigh);
		var rect16 = new Rect(nWidthX, nRowY, nWidthY, DesignRowHigh);
		var rect17 = new Rect(2 * nWidthX, nRowY, 2*nWidthY, DesignRowHigh);
		
		if(GUI.Button(rect15, "User")) {
			onscreenMessage = Social.localUser.userName;
		}
		if(GUI.Button(rect16, "FinishLevel")) {
			// Reports the level returned by GetNextLevel as finished.
			if (GameManager.Instance.ReportProgress(GameManager.Instance.Progress.GetNextLevel())) {
				onscreenMessage = "Finish Level ok";
				}
			else {
				onscreenMessage = "Finish Level error";
				}
		}
		// Read again every frame, so the label shows a level change right after FinishLevel.
		GUI.Label(rect17,"NextLevel: " + GameManager.Instance.Progress.GetNextLevel());
		
		// +++++++++++++++++++++++++++++ Status line upper
		ActualDesignRow = 7;
		nRowY = DesignRowHigh*(ActualDesignRow-1);
		// Changes the shared skin's label font size; the next status line sets it again.
		GUI.skin.label.fontSize = GameConsts.GUISize.TextSize_small;
		
		var rect18 = new Rect(nXpos, nRowY, nWidthX, DesignRowHigh);
		GUI.Label(rect18,sActiveMission);
		
		// +++++++++++++++++++++++++++++ Status line middle
		ActualDesignRow = 8;
		nRowY = DesignRowHigh*(ActualDesignRow-1);
		GUI.skin.label.fontSize = GameConsts.GUISize.TextSize_normal;
		
		var rect21 = new Rect(0, nRowY, Screen.width, DesignRowHigh);
		// Full-width line that shows the latest result of any action.
		GUI.Label(rect21,onscreenMessage);
		
		// +++++++++++++++++++++++++++++ Status line lowest
		nRowY = Screen.height - nWidthX;
		
		var rect22 = new Rect(nXpos, nRowY, nWidthX, DesignRowHigh);
		var rect23 = new Rect(nWidthX + 2 * nXpos , nRowY, nWidthX, DesignRowHigh);
		var rect24 = new Rect(2 * nWidthX + 3 * nXpos, nRowY, nWidthX, DesignRowHigh);
		var rect25 = new Rect(3 * nWidthX + 4 * nXpos, nRowY, nWidthX, DesignRowHigh);
		var rect26 = new Rect(4 * nWidthX + 5 * nXpos, nRowY, nWidthX, DesignRowHigh);
		
		// Leaderboard
		if(GUI.Button(rect22, LeaderboardImage )) {
			Social.ShowLeaderboardUI();
		}
	    // Achievements
		if(GUI.Button(rect23, AchievementImage)) {
			Social.ShowAchievementsUI();
		}
		// Settings
		if(GUI.Button(rect24, SettingImage )) {
			// Switches to another scene by name, which leaves this test screen.
			Application.LoadLevel("Settings");
			}
		// Info
		if(GUI.Button(rect25, AboutImage)) {
			Application.LoadLevel("About");
		}
		// Exit
		if(GUI.Button(rect26, ExitImage )) {
			Application.LoadLevel("Menu");
		}
	}
	


	// Update is called once per frame
	void Update () {

		// On Android the Back button is reported as Escape, so it also quits.
		if(Input.GetKeyDown(KeyCode.Escape)) {
			Application.Quit();
		}

	}

}
