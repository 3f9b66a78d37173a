/*
 * Draws a scrollable table of the game object configs. Each row shows a smiley for the object's
 * type, its texture, its category text and five numeric stats, under a header of icons. Start
 * loads the icon textures and the config array. OnGUI lays out the title, header, list and an exit
 * button that loads the Menu scene. OnGUI shares scrollViewVector with Update, which moves it on
 * touch drags and quits on Escape.
 */
using UnityEngine;

public class GameBoardScript : MonoBehaviour {

	public GUISkin jalleroSkin;
	
	public Texture2D TitleImage;
	public Texture2D ExitImage;

	private int selectionGridInt = 0;
	private Vector2 scrollViewVector = Vector2.zero;
	private string innerText = "I am inside the ScrollView";
	
	private Texture2D HeartRed;
	private Texture2D HeartRedPlus;
	private Texture2D ClockRed;
	private Texture2D FlashRed;
	private Texture2D RocketRed;
	
	private Texture2D SmileyYellowLaugh;
	private Texture2D SmileyYellowNormal;
    private Texture2D SmileyYellowSad;
	
	private Texture2D ButtonBackBlackTexture;
	
	private Touch touch;
	
	private const int DesignRows = 8;
	private int DesignRowHigh;
	private int ActualDesignRow;
	
	private int nCountLevel = 1;
	
	private int nActiveMission = -1;
	
	private bool bLevelStart;
	
	/// <summary>
	/// Filled once in Start from GameObjectConfig; the scroll view draws one line per element.
	/// </summary>
	GameObjectData[] mGameObjectData = null;
	GameObjectConfig mGameObjectConfig = null;
	
	Rect textureSmiley, textureGameObject, textureHealth, textureHealthPlus, textureDamage, textureRocket, textureClock;
	
	public static TextLanguageScript sTestText; 
	
	//---------------------------------------------------------------------------------
	//---------------------------------------------------------------------------------
	//---------------------------------------------------------------------------------
	
		
	void Start () {
		
		// Splits the screen into 8 rows: on 720 pixels each is 90 high, with row r at y =
		// 90·(r−1).
		DesignRowHigh = Screen.height / DesignRows;
		ActualDesignRow = 0;
		bLevelStart = false;
		
		HeartRed = (Texture2D)Resources.Load("GameBoard/HeartRed");
		HeartRedPlus = (Texture2D)Resources.Load("GameBoard/HeartRedPlus");
		ClockRed = (Texture2D)Resources.Load("GameBoard/ClockRed");
		FlashRed = (Texture2D)Resources.Load("GameBoard/FlashRed");
		RocketRed = (Texture2D)Resources.Load("GameBoard/RocketRed");
		
		SmileyYellowLaugh = (Texture2D)Resources.Load("GameBoard/SmileyYellowLaugh");
		SmileyYellowNormal = (Texture2D)Resources.Load("GameBoard/SmileyYellowNormal");
		SmileyYellowSad = (Texture2D)Resources.Load("GameBoard/SmileyYellowSad");
		
		ButtonBackBlackTexture = (Texture2D)Resources.Load("button_back_black");

		mGameObjectConfig = new GameObjectConfig();
		mGameObjectData = mGameObjectConfig.GetAllGameObjectConfigs();
	}
	
	//---------------------------------------------------------------------------------
	//---------------------------------------------------------------------------------
	//---------------------------------------------------------------------------------
	
	void OnGUI() {

		GUI.skin = jalleroSkin;
		
		int oldLabelFontSize = GUI.skin.label.fontSize;
		int oldButtonFontSize = GUI.skin.button.fontSize;
		Color oldColor = GUI.contentColor;
		
		int nI = 0;
		int nRows = 10;
			
		int nWidth = 0;
		int nX_offset = 0;

			nX_offset = 5;
			
			// Ten equal columns with a 5-pixel gap before each. On 1280 pixels, nWidth = (1280 −
			// 50)/10 = 123, and column c starts at c·nWidth + (c+1)·5, so column 4 is at 517.
			nWidth = (Screen.width - nX_offset * nRows) / nRows;
			
			//---------------------------------------------------------------------------------
			//---------------------------------------------------------------------------------
			
		// title ...
		ActualDesignRow = 1;
		Rect descriptionRect = new Rect( 0, 0, Screen.width, DesignRowHigh);
		GUI.Label( descriptionRect, TitleImage);
			
		//---------------------------------------------------------------------------------
		//---------------------------------------------------------------------------------
			
		// Skull,...
		ActualDesignRow = 3;
		// Header icons fill columns 4 to 8 of row 3. These are the same x positions the per-object
		// numbers use below, so each icon heads its value column.
		Rect TextureInformationRect1 = new Rect( nX_offset, (DesignRowHigh * (ActualDesignRow-1)) , nWidth, nWidth );
		Rect TextureInformationRect2 = new Rect( 4 * nWidth + 5 * nX_offset, (DesignRowHigh * (ActualDesignRow-1)) , nWidth, nWidth );
		Rect TextureInformationRect3 = new Rect( 5 * nWidth + 6 * nX_offset, (DesignRowHigh * (ActualDesignRow-1)) , nWidth, nWidth );
		Rect TextureInformationRect4 = new Rect( 6 * nWidth + 7 * nX_offset, (DesignRowHigh * (ActualDesignRow-1)) , nWidth, nWidth );
		Rect TextureInformationRect5 = new Rect( 7 * nWidth + 8 * nX_offset, (DesignRowHigh * (ActualDesignRow-1)) , nWidth, nWidth );
		Rect TextureInformationRect6 = new Rect( 8 * nWidth + 9 * nX_offset, (DesignRowHigh * (ActualDesignRow-1)) , nWidth, nWidth );
		
		GUI.DrawTexture( TextureInformationRect2, HeartRed );
		GUI.DrawTexture( TextureInformationRect3, HeartRedPlus );
		GUI.DrawTexture( TextureInformationRect4, FlashRed );
		GUI.DrawTexture( TextureInformationRect5, RocketRed );
		GUI.DrawTexture( TextureInformationRect6, ClockRed );
		
		//---------------------------------------------------------------------------------
		//---------------------------------------------------------------------------------
		
		// Level ...
		ActualDesignRow = 4;
		// The view runs from row 4 down to above the last two rows (y 270, height 360 on 720
		// pixels). Its content is one nWidth-high line per element, so the list scrolls once it
		// outgrows that space.
		scrollViewVector = GUI.BeginScrollView( new Rect( 0, (DesignRowHigh * (ActualDesignRow-1)), Screen.width, Screen.height - 4 * DesignRowHigh), scrollViewVector, new Rect( 0, 0, Screen.width - 20, nWidth * mGameObjectData.Length ) );
			
			GUI.enabled = true;
			
			if( mGameObjectData != null ) {
				
				for( nI=0; nI < mGameObjectData.Length; nI++) {
				
					if( mGameObjectData[nI] != null ) {
					
						// The smiley in column 0 follows GOType: Good and Normal each have their
						// own face, and any other value gets the sad one.
						if( mGameObjectData[nI].GOType == (int)GameObjectType.Good ) {
						
							GUI.DrawTexture( new Rect( 0 * nWidth + nX_offset, nWidth * nI, nWidth, nWidth ), SmileyYellowLaugh );
						} else if( mGameObjectData[nI].GOType == (int)GameObjectType.Normal ) {
						
							GUI.DrawTexture( new Rect( 0 * nWidth + nX_offset, nWidth * nI, nWidth, nWidth ), SmileyYellowNormal );
						} else {
							
							GUI.DrawTexture( new Rect( 0 * nWidth + nX_offset, nWidth * nI, nWidth, nWidth ), SmileyYellowSad );
						}
						
						// Column 1 shows the object's own texture, and columns 2–3 its category
						// text in the smaller font.
						GUI.DrawTexture( new Rect( nWidth + 2 * nX_offset, nWidth * nI, nWidth, nWidth ), mGameObjectData[nI].GOTexture );
							
						GUI.skin.label.fontSize = GameConsts.GUISize.TextSize_verysmall;
						GUI.Label( new Rect( 2 * nWidth + 3 * nX_offset, nWidth * nI, 2 * nWidth, nWidth ), mGameObjectConfig.GetCategoryText(mGameObjectData[nI].GOCategory) ); 
						
						GUI.skin.label.fontSize = GameConsts.GUISize.TextSize_small;
						
						// The "#" format prints each number rounded to a whole value and prints
						// nothing for zero.
						GUI.Label( new Rect( 4 * nWidth + 5 * nX_offset, nWidth * nI, nWidth, nWidth ), mGameObjectData[nI].GOHealth.ToString("#") );
						GUI.Label( new Rect( 5 * nWidth + 6 * nX_offset, nWidth * nI, nWidth, nWidth ), mGameObjectData[nI].GOHealthPlus.ToString("#") );
						GUI.Label( new Rect( 6 * nWidth + 7 * nX_offset, nWidth * nI, nWidth, nWidth ), mGameObjectData[nI].GODamage.ToString("#") );
						GUI.Label( new Rect( 7 * nWidth + 8 * nX_offset, nWidth * nI, nWidth, nWidth ), mGameObjectData[nI].GOMaxShots.ToString("#") );
						GUI.Label( new Rect( 8 * nWidth + 9 * nX_offset, nWidth * nI, nWidth, nWidth ), mGameObjectData[nI].GOTime.ToString("#") );
					}
				}
			}
		
		GUI.EndScrollView();
		
		//---------------------------------------------------------------------------------
		//---------------------------------------------------------------------------------
		
		// exit ...
		ActualDesignRow = 8;
		// The exit button is a square one row high in the bottom-right corner.
		Rect ExitImageFinalScoreMenuRect = new Rect( Screen.width - DesignRowHigh, (DesignRowHigh * (ActualDesignRow-1)), DesignRowHigh, DesignRowHigh);
		
		// Font sizes and colour are restored before the exit button, so the list's sizes don't
		// apply to it or to later GUI using the skin.
		GUI.skin.label.fontSize = oldLabelFontSize;
		GUI.skin.button.fontSize = oldButtonFontSize;
		GUI.contentColor = oldColor;
		
		if( GUI.Button( ExitImageFinalScoreMenuRect, ExitImage) ) {
			
			Application.LoadLevel("Menu");
		}	
	}
	
	//---------------------------------------------------------------------------------
	//---------------------------------------------------------------------------------
	//---------------------------------------------------------------------------------
	
	void Update() {
	
		// On Android the back key arrives as Escape, so it also quits the application from this
		// screen.
		if( Input.GetKeyDown(KeyCode.Escape) ) {

			Application.Quit();
		}
		
		// Track a single touch as a direction control
        if (Input.touchCount > 0) {

			// Only the first touch is read; moving it drags the list.
			touch = Input.touches[0];
		
			if (touch.phase == TouchPhase.Moved) {
				// The drag is scaled by 50: a 2-pixel upward move adds 100 to the scroll position,
				// which OnGUI passes to BeginScrollView on its next draw.
				scrollViewVector.y += 50 * touch.deltaPosition.y;
			}
        }
	}

	//---------------------------------------------------------------------------------
	//---------------------------------------------------------------------------------
	//---------------------------------------------------------------------------------
}
