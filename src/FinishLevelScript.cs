/*
 * Shows the end-of-level window. Start records progress and posts the leaderboard score when the
 * player is signed in, saves progress in both cases, and precomputes the window and button layout.
 * OnGUI pauses time and grows a modal window out of the screen centre. Once the window is full
 * size, LevelWindow draws a heading and buttons that load the level scene again, the Mission scene
 * or the Menu scene. Start and the next-level button share bActualHighestLevel, so Level is
 * advanced only once.
 */
using UnityEngine;

public class FinishLevelScript : MonoBehaviour {

	public GUISkin jalleroSkin;

	private int WindowLevelYOffset, WindowLevelXOffset, WindowLevelHeight, WindowLevelWidth;
	private Rect WindowLevelRect;
	private int nActiveMission;
	private const int DesignRows = 7;
	private int DesignRowHigh;
	private int ActualDesignRow;
	private int nOffsetX;
	private int buttonWidth;
	
	private bool bActualHighestLevel = false;
	
	private Texture2D ButtonBoxBack;
	private Texture2D ButtonBackBlackTexture;

	private float fZoom;
	private float fZoomBase = 255.0f;
	
	private bool bShowInterface = false;
	
	public static TextLanguageScript sTestText; 

	//---------------------------------------------------------------------------------
	//---------------------------------------------------------------------------------
	// Use this for initialization
	void Start () {

		bActualHighestLevel = false;
		nActiveMission = GameManager.Instance.SelectedMission;
		
		ButtonBoxBack = (Texture2D)Resources.Load("mission_back_funny");
		ButtonBackBlackTexture = (Texture2D)Resources.Load("ButtonBackBlack");
		
		// The window is inset by a tenth of the screen on each side: on 1280x720 the offsets are
		// 128 and 72 and the window is 1024 by 576.
		WindowLevelYOffset = Screen.height / 10;
		WindowLevelXOffset = Screen.width / 10;
		WindowLevelHeight = Screen.height - 2 * WindowLevelYOffset;
		WindowLevelWidth = Screen.width - 2 * WindowLevelXOffset;
		
		WindowLevelRect = new Rect(WindowLevelXOffset, WindowLevelYOffset, WindowLevelWidth, WindowLevelHeight);
		
		// save progress after level finish
		if (Social.localUser.authenticated) {

			// Kept before Level may be advanced below, so the score goes to the leaderboard of the
			// level just played, not the next one.
			int nFinishedLevel = GameManager.Instance.Level;
			// The player unlocks something only when the finished level is the one progress
			// expects next. Replaying an older level reports nothing, leaves Level unchanged and
			// keeps bActualHighestLevel false.
			if( GameManager.Instance.Progress.GetNextLevel() == GameManager.Instance.Level ) {

				GameManager.Instance.ReportProgress( GameManager.Instance.Level );
				GameManager.Instance.Level = GameManager.Instance.Progress.GetNextLevel();
				
				bActualHighestLevel = true;
			}
			// post score to the finished level's leaderboard ...
			GameManager.Instance.PostToLeaderboard( GameManager.Instance.PlayerScore, 
										GameManager.Instance.GetLeaderboardIdByNumber( LevelProgress.GetAchievementNumberForLevel( nFinishedLevel ) ) );
			// save progress ...
			GameManager.Instance.SaveProgress();
		} else {

			GameManager.Instance.SaveProgress();
		}
		
		// Buttons are two thirds of the window wide and indented by a sixth: a 1024-wide window
		// gives offset 170 and width 682, and with 7 rows each row of a 576-high window is 82
		// high.
		nOffsetX = WindowLevelWidth / 6;
		buttonWidth = WindowLevelWidth * 2 / 3;
		
		DesignRowHigh = WindowLevelHeight / DesignRows;
	}

	//---------------------------------------------------------------------------------
	//---------------------------------------------------------------------------------
	void OnGUI() {

		GUI.skin = jalleroSkin;

		// Pauses scaled game time for as long as this screen draws.
		Time.timeScale = 0f;
		
		// fZoom starts at 0 and grows by 2 per OnGUI call, not per second, so the animation still
		// runs while time is paused. It is drawn at 0, 2, … 254 and switches over at 256.
		if( fZoom <= fZoomBase ) {

			// erschien
			WindowLevelRect.x = Screen.width / 10 + 4 * Screen.width / 10 * (fZoomBase - fZoom) / fZoomBase;
			WindowLevelRect.y = Screen.height / 10 + 4 * Screen.height / 10 * (fZoomBase - fZoom) / fZoomBase;
		
			// At fZoom 0 the rect has zero size at the screen middle. At 128 on a 1280-wide
			// screen, x is 128 + 512·127/255 = 383 and width is 1024·128/255 ≈ 514.
			WindowLevelRect.width = 8 * Screen.width / 10 * (fZoom / fZoomBase);
			WindowLevelRect.height = 8 * Screen.height / 10 * (fZoom / fZoomBase);
			GUI.ModalWindow( 0, WindowLevelRect, LevelWindow, string.Empty );
			
			// Text and buttons stay hidden while the window grows; afterwards the last animated
			// rect is reused unchanged.
			bShowInterface = false;
			fZoom = fZoom + 2;
		} else {
		
			bShowInterface = true;
		
			GUI.ModalWindow( 0, WindowLevelRect, LevelWindow, string.Empty );
		}
	}
	
	/// <summary>
	/// Draws the window contents. Font sizes and content colour of the shared skin are saved here
	/// and restored at the end, so they don't carry over to other GUI.
	/// </summary>
	void LevelWindow( int windowID ) {
		
		int oldLabelFontSize = GUI.skin.label.fontSize;
		int oldButtonFontSize = GUI.skin.button.fontSize;
		Color oldColor = GUI.contentColor;
		
		GUI.backgroundColor = Color.cyan;
		
		if( bShowInterface ) {
			
			// message ...
			ActualDesignRow = 2;
			GUI.skin.label.fontSize = GameConsts.GUISize.HeadlineTextSize_normal;
			GUI.contentColor = Color.cyan;
			// Row r sits at y = DesignRowHigh·(r−1), so row 2 starts 82 pixels down. The same text
			// is drawn in cyan 2 pixels right, then in red over it, giving a shadowed heading.
			Rect LevelRect = new Rect( 2, (DesignRowHigh * (ActualDesignRow-1)), WindowLevelWidth, DesignRowHigh );
			GUI.Label( LevelRect, TextLanguageScript.Instance.GetText("4") );
			
			GUI.contentColor = Color.red;
			LevelRect = new Rect( 0, (DesignRowHigh * (ActualDesignRow-1)), WindowLevelWidth, DesignRowHigh );
			GUI.Label( LevelRect, TextLanguageScript.Instance.GetText("4") );
			
			// next level
			ActualDesignRow = 4;
			GUI.skin.button.fontSize = GameConsts.GUISize.ButtonTextSize_small;
			GUI.contentColor = Color.cyan;
			LevelRect = new Rect( nOffsetX, (DesignRowHigh * (ActualDesignRow-1)), buttonWidth, DesignRowHigh );
			if( Social.localUser.authenticated ) {
				
				// The next-level button appears only while Level is below LevelCount.
				if( GameManager.Instance.Level < GameConsts.Progression.LevelCount ) {
				
					GUI.Box( LevelRect, ButtonBackBlackTexture );
					if( GUI.Button( LevelRect, TextLanguageScript.Instance.GetText("7") ) ) {
					
						// If Start already advanced Level after a first-time finish, it is not
						// advanced again. Otherwise the following level is chosen before the level
						// scene is reloaded.
						if( bActualHighestLevel == false ) {
							GameManager.Instance.Level = GameManager.Instance.Level + 1;
						}
						Application.LoadLevel( "Level_01" );
					}
				}
			} else {

				if( GameManager.Instance.Level < GameConsts.Progression.LevelCount ) {
				
					GUI.Box( LevelRect, ButtonBackBlackTexture );
					if( GUI.Button( LevelRect, TextLanguageScript.Instance.GetText("7") ) ) {
					
						if( bActualHighestLevel == false ) {
							GameManager.Instance.Level = GameManager.Instance.Level + 1;
						}
						Application.LoadLevel( "Level_01" );
					}
				}
			}
				
			// start map
			ActualDesignRow = 5;
			GUI.skin.button.fontSize = GameConsts.GUISize.ButtonTextSize_small;
			GUI.contentColor = Color.cyan;
			LevelRect = new Rect( nOffsetX, (DesignRowHigh * (ActualDesignRow-1)), buttonWidth, DesignRowHigh );
			// The box paints the dark texture behind the button, which shares the same rect.
			GUI.Box( LevelRect, ButtonBackBlackTexture );
			if( GUI.Button( LevelRect, TextLanguageScript.Instance.GetText("11") ) ) {
				Application.LoadLevel( "Mission" );// Laden
			}
			
			// main menu
			ActualDesignRow = 6;
			GUI.skin.button.fontSize = GameConsts.GUISize.ButtonTextSize_small;
			GUI.contentColor = Color.cyan;
			LevelRect = new Rect( nOffsetX, (DesignRowHigh * (ActualDesignRow-1)), buttonWidth, DesignRowHigh );
			GUI.Box( LevelRect, ButtonBackBlackTexture );
			if( GUI.Button( LevelRect, TextLanguageScript.Instance.GetText("6") ) ) {
				Application.LoadLevel( "Menu" );// Laden
			}
		}
		
		GUI.skin.label.fontSize = oldLabelFontSize;
		GUI.skin.button.fontSize = oldButtonFontSize;
		GUI.contentColor = oldColor;
	}
}
