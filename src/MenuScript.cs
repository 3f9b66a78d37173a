/*
 * Draws the main menu with Unity's immediate-mode GUI: a title band, Google Play Games sign-in and
 * sign-out buttons, a scrolling grid of mission buttons, and a bottom row of six navigation
 * buttons. Start loads the textures from Resources, activates the Play Games platform and may
 * authenticate. OnGUI redraws everything on each call, on a screen split into eight equal
 * horizontal bands. Mission lock state comes from the GameManager's achievement states, which
 * OnGUI fetches again and widens so that each mission opens once the previous mission's
 * achievement is set. Buttons play a click sound, then load a scene, sign in or out, or quit.
 */
using UnityEngine;

public class MenuScript : MonoBehaviour {

	public GUISkin jalleroSkin;
	public Texture2D TitleImage;
	public Texture2D SettingImage;
	public Texture2D GameboardImage;
	public Texture2D ExitImage;
	public Texture2D LeaderboardImage;
	public Texture2D AchievementImage;
	public Texture2D AboutImage;

	public ParticleSystem psLeftParticleSystem;
	public ParticleSystem psRightParticleSystem;

	private Texture2D MissionTexture;
	private Texture2D BaseLevelTexture;
	private Texture2D FogLevelTexture;
	private Texture2D DarkLevelTexture;
	private Texture2D MeteoriteLevelTexture;
	private Texture2D CamouflageLevelTexture;
	private Texture2D InvasionLevelTexture;

	private Texture2D BaseLevelLockTexture;
	private Texture2D FogLevelLockTexture;
	private Texture2D DarkLevelLockTexture;
	private Texture2D MeteoriteLevelLockTexture;
	private Texture2D CamouflageLevelLockTexture;
	private Texture2D InvasionLevelLockTexture;

	private Texture2D BaseLevelLockedTexture;


	Vector2 scrollViewVector = Vector2.zero;
	string innerText = "I am inside the ScrollView";
		
	private Texture2D GooglePlayServiceOnlineTexture;
	private Texture2D GooglePlayServiceOfflineTexture;
	private Texture2D GooglePlayServiceLoginActiveTexture;
	private Texture2D GooglePlayServiceLogoutActiveTexture;
	private Texture2D GooglePlayServiceLoginInactiveTexture;
	private Texture2D GooglePlayServiceLogoutInactiveTexture;

	private int selectionGridInt = 0;



	/// <summary>
	/// Screen height is cut into this many equal bands; DesignRowHigh is one band's height, and a
	/// one-based ActualDesignRow n puts content at y = DesignRowHigh*(n-1).
	/// </summary>
	private const int DesignRows = 8;
	private int DesignRowHigh;
	private int ActualDesignRow;

	/// <summary>
	/// One-based mission number while the grid is drawn, so achievement index and texture choice
	/// use nCount-1.
	/// </summary>
	int nCount = 1;

	int nActiveMission = -1;

	/// <summary>
	/// Mission count, which sets both the grid size and how many achievement entries are read, so
	/// the state array must hold at least this many.
	/// </summary>
	int MaxMissions = GameConsts.Progression.MaxMission;

	int nButtonPerLine = 3;
	int nButtonCount = 6;
	
	int nRow = 0;
	int nColumn = 0;
	
	/// <summary>
	/// Width of one mission cell, a third of the screen; rows are also spaced by this value.
	/// </summary>
	int buttonWidthGrid;
	int PosXGritOffset = 0;

	/// <summary>
	/// Side of each square bottom-row button and the gap before each one, worked out in OnGUI.
	/// </summary>
	int buttonWidth;
	int PosXOffset;

	/// <summary>
	/// One flag per mission; after the widening loop, true means the mission can be played.
	/// </summary>
	private bool[] nAchievStates;

	void Start () {
		// Integer division, e.g. a height of 1080 gives bands of 135 pixels.
		DesignRowHigh = (Screen.height) / DesignRows;
		ActualDesignRow = 0;

		BaseLevelTexture = (Texture2D)Resources.Load("Textures/Missions/SpaceshipOne_Mission_Base");
		FogLevelTexture = (Texture2D)Resources.Load("Textures/Missions/SpaceshipOne_Mission_Fog");
		DarkLevelTexture = (Texture2D)Resources.Load("Textures/Missions/SpaceshipOne_Mission_Dark");
		MeteoriteLevelTexture = (Texture2D)Resources.Load("Textures/Missions/SpaceshipOne_Mission_Meteorite");
		CamouflageLevelTexture = (Texture2D)Resources.Load("Textures/Missions/SpaceshipOne_Mission_Camouflage");
		InvasionLevelTexture = (Texture2D)Resources.Load("Textures/Missions/SpaceshipOne_Mission_Invasion");

		BaseLevelLockTexture = (Texture2D)Resources.Load("Textures/Missions/SpaceshipOne_Mission_Base_Lock");
		FogLevelLockTexture = (Texture2D)Resources.Load("Textures/Missions/SpaceshipOne_Mission_Fog_Lock");
		DarkLevelLockTexture = (Texture2D)Resources.Load("Textures/Missions/SpaceshipOne_Mission_Dark_Lock");
		MeteoriteLevelLockTexture = (Texture2D)Resources.Load("Textures/Missions/SpaceshipOne_Mission_Meteorite_Lock");
		CamouflageLevelLockTexture = (Texture2D)Resources.Load("Textures/Missions/SpaceshipOne_Mission_Camouflage_Lock");
		InvasionLevelLockTexture = (Texture2D)Resources.Load("Textures/Missions/SpaceshipOne_Mission_Invasion_Lock");

		BaseLevelLockedTexture = (Texture2D)Resources.Load("SpaceshipOne_Mission_1_Lock");

		GooglePlayServiceOnlineTexture = (Texture2D)Resources.Load("GooglePlayServiceOnline");
		GooglePlayServiceOfflineTexture = (Texture2D)Resources.Load("GooglePlayServiceOffline");
		GooglePlayServiceLoginActiveTexture = (Texture2D)Resources.Load("button_round_active_green");
		GooglePlayServiceLogoutActiveTexture = (Texture2D)Resources.Load("button_round_active_red");
		GooglePlayServiceLoginInactiveTexture = (Texture2D)Resources.Load("button_round_inactive_green");
		GooglePlayServiceLogoutInactiveTexture = (Texture2D)Resources.Load("button_round_inactive_red");


		// recommended for debugging:
		GooglePlayGames.PlayGamesPlatform.DebugLogEnabled = true;
		// Activate the Google Play Games platform
		GooglePlayGames.PlayGamesPlatform.Activate();

		// Reads saved progress; if auto-login is set, sign-in starts at launch, after Activate
		// above, which must come first.
		GameProgress gp = GameProgress.LoadFromDisk(string.Empty);

		if (gp.AutoLogin) {
			GameManager.Instance.Authenticate();
		} 

		nAchievStates = GameManager.Instance.GetAchievementStates();

		// Runs downward, so each entry copies its predecessor's value before that predecessor is
		// itself changed: [T,F,F] becomes [T,T,F], not [T,T,T]. Mission 0 is always open.
		for (int a = MaxMissions-1; a >= 0; a--) {
			if (a == 0) {
				nAchievStates[0] = true;
			}
			else if (nAchievStates[a-1]) { 
				nAchievStates[a] = true;
			}
		}

	}

	public static TextLanguageScript sTestText;
	#region Particles
	/// <summary>
	/// Starts both menu particle systems if they are not already running; Awake runs before Start.
	/// </summary>
	void Awake()
	{
		if (!psLeftParticleSystem.isPlaying)
			psLeftParticleSystem.Play();
		
		if (!psRightParticleSystem.isPlaying)
			psRightParticleSystem.Play();
	}
	#endregion
	void OnGUI() 
	{
		GUI.skin = jalleroSkin;

		// Fetched again on every GUI pass so unlocks appear as soon as the GameManager reports new
		// states, e.g. after sign-in.
		nAchievStates = GameManager.Instance.GetAchievementStates();

		for (int a = MaxMissions-1; a >= 0; a--) {
			if (a == 0) {
				nAchievStates[0] = true;
			}
			else if (nAchievStates[a-1]) { 
				nAchievStates[a] = true;
			}
		}

		buttonWidthGrid = (Screen.width / nButtonPerLine);


		PosXGritOffset = 0;

		// If six band-high squares fit across, they keep that size and are spread out; for
		// example, 1920x1080 gives 1920/6=320 > 135, so buttonWidth=135 and
		// PosXOffset=(1920-810)/6-1=184. Otherwise they shrink to fill the width with no gaps.
		if (Screen.width / nButtonCount > DesignRowHigh) {
			buttonWidth = DesignRowHigh;
			PosXOffset = (Screen.width - DesignRowHigh * nButtonCount) / nButtonCount-1;
		} else {
			buttonWidth = Screen.width / nButtonCount;
			PosXOffset = 0;
		}


		ActualDesignRow = 1; // START

		Rect TitleRect = new Rect(0, 0, Screen.width, DesignRowHigh);
		GUI.Label(TitleRect, TitleImage);

		// Only one of the two top buttons is enabled; a disabled IMGUI button draws but never
		// returns true.
		if (GameManager.Instance.Authenticated) 
		{	
			// Login Status set to true 
			GUI.enabled = true; // login inaktiv, logout aktiv

			// Make the first button at top right. If it is pressed, Disconnect the user from Games.
			if (GUI.Button (new Rect(Screen.width - Screen.width/5, DesignRowHigh*(ActualDesignRow-1), Screen.width/5, Screen.width/5), GooglePlayServiceLogoutActiveTexture)) 
			{
				SoundEffectsHelper.Instance.MakeButtonPushSound ();
				GameManager.Instance.SignOut();
			}
			// Left disabled for the login button below; restored to true after the branch so later
			// controls stay clickable.
			GUI.enabled = false;

			if (GUI.Button (new Rect(0, DesignRowHigh*(ActualDesignRow-1), Screen.width/5, Screen.width/5), GooglePlayServiceLoginInactiveTexture))
			{
				SoundEffectsHelper.Instance.MakeButtonPushSound ();
				GameManager.Instance.Authenticate ();
			}

		} 
		else 
		{
			// Login Status set to false // // login aktiv, logout inaktiv

			GUI.enabled = false; // if authenticated==true
			if (GUI.Button (new Rect(Screen.width - Screen.width/5, DesignRowHigh*(ActualDesignRow-1), Screen.width/5, Screen.width/5), GooglePlayServiceLogoutInactiveTexture))
			{
				SoundEffectsHelper.Instance.MakeButtonPushSound ();
				GameManager.Instance.SignOut();
			}
			GUI.enabled = true;
			if (GUI.Button (new Rect(0, DesignRowHigh *(ActualDesignRow-1), Screen.width/5, Screen.width/5), GooglePlayServiceLoginActiveTexture))
			{
				// Clears this GameManager flag before a manual sign-in request.
				GameManager.Instance.AutoLoginDoneOnce = false;
				SoundEffectsHelper.Instance.MakeButtonPushSound ();
				GameManager.Instance.Authenticate ();
			}

		}
		GUI.enabled = true;

		ActualDesignRow = 2;


		ActualDesignRow = 3;
		// Rows needed for the grid: MaxMissions/3 truncates before CeilToInt, so the float
		// quotient adds the partial row, e.g. 7 missions: 2 < 2.33 gives 3 rows.
		float fGridRows = ((1f * MaxMissions) / nButtonPerLine);
		int nGridRows = Mathf.CeilToInt(MaxMissions / nButtonPerLine);
		if (nGridRows < fGridRows)
			nGridRows++;

		// The viewport starts below the first two rows and is three rows shorter than the screen.
		// The content is three cells wide and nGridRows cells high, so extra rows scroll.
		scrollViewVector = GUI.BeginScrollView(new Rect(0, (DesignRowHigh * (ActualDesignRow - 1)), 
		                                                Screen.width, (Screen.height - 3*DesignRowHigh)), 
		                                       scrollViewVector, new Rect(0, 0, (nButtonPerLine * buttonWidthGrid), (buttonWidthGrid * nGridRows)));

		GUI.enabled = true;

		// Walks missions row by row, three per row; nCount still rises in a row's empty cells past
		// the last mission, but they draw nothing.
		nCount = 1;
		nRow=0;
		while(nCount <= MaxMissions)
		{
			for (nColumn=0; nColumn< nButtonPerLine;nColumn++)
			{
				if (nCount <= MaxMissions)
				{ 
					if (nAchievStates[nCount-1])
					{
						// Indices 0 to 5 have their own artwork; any higher mission reuses the
						// base texture.
						if (nCount-1==0)
							MissionTexture = BaseLevelTexture;
						else if (nCount-1 == 1)
							MissionTexture = FogLevelTexture;
						else if (nCount-1 == 2)
							MissionTexture = DarkLevelTexture;
						else if (nCount-1 == 3)
							MissionTexture = MeteoriteLevelTexture;
						else if (nCount-1 == 4)
							MissionTexture = CamouflageLevelTexture;
						else if (nCount-1 == 5)
							MissionTexture = InvasionLevelTexture;
						else
							MissionTexture = BaseLevelTexture;

						// Cell x is column times cell width, since PosXGritOffset is zero; the
						// height is one band, while rows are spaced a full cell width apart.
						if(GUI.Button (new Rect (nColumn*buttonWidthGrid + (nColumn+1)*PosXGritOffset, nRow*buttonWidthGrid, buttonWidthGrid, DesignRowHigh), 
						              MissionTexture))
						{
							SoundEffectsHelper.Instance.MakeButtonPushSound();
							// Stores the one-based mission number in the GameManager before
							// loading the Mission scene.
							nActiveMission = nCount;
							GameManager.Instance.SelectedMission = nActiveMission;
							Application.LoadLevel("Mission");
						}	
						
					}
					else
					{
						if (nCount-1==0)
							MissionTexture = BaseLevelLockTexture;
						else if (nCount-1 == 1)
							MissionTexture = FogLevelLockTexture;
						else if (nCount-1 == 2)
							MissionTexture = DarkLevelLockTexture;
						else if (nCount-1 == 3)
							MissionTexture = MeteoriteLevelLockTexture;
						else if (nCount-1 == 4)
							MissionTexture = CamouflageLevelLockTexture;
						else if (nCount-1== 5)
							MissionTexture = InvasionLevelLockTexture;
						else
							MissionTexture = BaseLevelLockTexture;

						// Locked missions are drawn disabled so they show the lock artwork but
						// cannot be clicked; enabled is restored right after.
						GUI.enabled = false;
						GUI.Button (new Rect (nColumn*buttonWidthGrid + (nColumn+1)*PosXGritOffset, nRow*buttonWidthGrid, buttonWidthGrid, DesignRowHigh), MissionTexture);
						GUI.enabled = true;
					}
				} // if (nCount <= MaxMissions)
				nCount++;		
				
			} // for
		nRow++;
		} // while
		GUI.EndScrollView();


		ActualDesignRow = 7;

		ActualDesignRow = 8;

		// Bottom band: button i sits at x = i*buttonWidth + (i+1)*PosXOffset, so each button has
		// one gap before it.
		Rect btnLeaderboard = new Rect ((PosXOffset), (DesignRowHigh * (ActualDesignRow - 1)),  buttonWidth, buttonWidth);
		Rect btnAchievement = new Rect ((1*buttonWidth + 2*PosXOffset), (DesignRowHigh * (ActualDesignRow - 1)),  buttonWidth, buttonWidth);
		Rect btnSetting = new Rect ((2*buttonWidth + 3*PosXOffset), (DesignRowHigh * (ActualDesignRow - 1)),  buttonWidth, buttonWidth);
		Rect btnGameBoard = new Rect ((3*buttonWidth + 4*PosXOffset), (DesignRowHigh * (ActualDesignRow - 1)),  buttonWidth, buttonWidth);
		Rect btnAbout = new Rect ((4*buttonWidth + 5*PosXOffset), (DesignRowHigh * (ActualDesignRow - 1)),  buttonWidth, buttonWidth);
		Rect btnExit = new Rect ((5*buttonWidth + 6*PosXOffset), (DesignRowHigh * (ActualDesignRow - 1)),  buttonWidth, buttonWidth);


		// Leaderboard and achievements need a signed-in player, so they are greyed out otherwise;
		// the scene buttons after them are always enabled.
		if (GameManager.Instance.Authenticated) 
		{	GUI.enabled = true;
		}
		else
		{
			GUI.enabled = false;
		}
		if (GUI.Button (btnLeaderboard,  LeaderboardImage))
		{
			SoundEffectsHelper.Instance.MakeButtonPushSound();
			GameManager.Instance.ShowLeaderboardUI ();
		}
	
		if (GUI.Button (btnAchievement, AchievementImage))
		{
			SoundEffectsHelper.Instance.MakeButtonPushSound();
			GameManager.Instance.ShowAchievementsUI ();
		}
		GUI.enabled = true;
		if (GUI.Button (btnSetting, SettingImage))
		{
			SoundEffectsHelper.Instance.MakeButtonPushSound();
			Application.LoadLevel ("Settings");
		}
		if (GUI.Button (btnGameBoard, GameboardImage))
		{
			SoundEffectsHelper.Instance.MakeButtonPushSound();
			Application.LoadLevel ("GameBoard");
		}
		if (GUI.Button (btnAbout, AboutImage))
		{
			SoundEffectsHelper.Instance.MakeButtonPushSound();
			Application.LoadLevel ("About");
		}
		if (GUI.Button (btnExit, ExitImage))
		{
			SoundEffectsHelper.Instance.MakeButtonPushSound();
			// Signs out before quitting.
			GameManager.Instance.SignOut();
			Application.Quit();
		}


	} // Gui

	void Update () 
	{
		// Escape, which Unity also reports for the Android back button, signs out and quits, like
		// the Exit button.
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			GameManager.Instance.SignOut();
			Application.Quit();
		}
	}
}
