/*
 * Draws an about screen with Unity's immediate-mode GUI on a grid of nine equal rows. The screen
 * holds a title image, localized text lines, a web-link button, a version label, a rate button, a
 * logo and an exit button. Start sizes the rows once and loads the game object configs. OnGUI
 * temporarily changes the shared skin's label and button styles and the content color, then
 * restores them. Update quits on Escape and adds vertical touch drags to a scroll offset.
 */
using UnityEngine;

public class AboutScript : MonoBehaviour 
{
	public GUISkin jalleroSkin;

	public Texture2D TitleImage;
	public Texture2D ExitImage;
	public Texture2D JalleroLogo;

	Touch touch;
	Vector2 scrollViewVector = Vector2.zero;	
	string innerText = "I am inside the ScrollView";
	int selectionGridInt = 0;
	
	const int DesignRows = 9;
	int DesignRowHigh;
	int ActualDesignRow;
	
	int nCountLevel = 1;
	int nActiveMission = -1;
	bool bLevelStart = false;

	private GameObjectData[] mGameObjectData;
    private GameObjectConfig mGameObjectConfig;
    public static TextLanguageScript sTestText = null;
    // Use this for initialization
    void Start () 
	{
		// Row height is computed once with integer division, for example 1080 / 9 = 120 px, and is
		// not updated if the screen size changes later.
		DesignRowHigh = Screen.height / DesignRows;
		ActualDesignRow = 0;
		
		bLevelStart	= false;
		
		mGameObjectConfig = new GameObjectConfig();
		mGameObjectData = mGameObjectConfig.GetAllGameObjectConfigs();
	}
	
	void OnGUI () 
	{
		GUI.skin = jalleroSkin;
		
		// ActualDesignRow is 1-based, and each element's top is DesignRowHigh * (row - 1).
		ActualDesignRow = 1;
		Rect Titlerect = new Rect(0,0,Screen.width,DesignRowHigh);
		GUI.Label(Titlerect,TitleImage);
		
		
		// GUI.skin points at the jalleroSkin asset, so style changes would carry into later frames
		// unless the old values are saved here and restored below.
		TextAnchor oldalign = GUI.skin.label.alignment;
		int oldtxtsize = GUI.skin.label.fontSize;
		int oldbtntxtsize = GUI.skin.button.fontSize;
		Color oldcolor = GUI.contentColor;
		GUI.skin.label.alignment = TextAnchor.MiddleCenter;
		GUI.contentColor = Color.cyan;
		GUI.skin.label.fontSize = GameConsts.GUISize.TextSize_normal;
		GUI.skin.button.fontSize = GameConsts.GUISize.ButtonTextSize_large;
		
		
		ActualDesignRow = 3;
		// Row 3 is split into two half-height lines: with 120 px rows, the first starts at y = 240
		// and the second at y = 300, each 60 px high.
		Rect rectlab = new Rect(0,DesignRowHigh * (ActualDesignRow - 1),Screen.width,DesignRowHigh / 2);
		GUI.Label(rectlab,TextLanguageScript.Instance.GetText("22"));
		Rect rectlab2 = new Rect(0,DesignRowHigh * (ActualDesignRow - 1) + DesignRowHigh/2,Screen.width,DesignRowHigh / 2);
		GUI.Label(rectlab2,TextLanguageScript.Instance.GetText("23"));
		
		ActualDesignRow = 4;
		Rect webpage = new Rect(0,DesignRowHigh * (ActualDesignRow - 1),Screen.width,DesignRowHigh/2);
		if(GUI.Button(webpage,TextLanguageScript.Instance.GetText("24")))
		{
			Application.OpenURL("http://www.gamestudio.example");
		}
		
		
		ActualDesignRow = 5;
		Rect rectlab3 = new Rect(0,DesignRowHigh * (ActualDesignRow - 1),Screen.width,DesignRowHigh / 2);
		GUI.Label(rectlab3,TextLanguageScript.Instance.GetText("25") + ": " + GameConsts.BundleVersion);
		
		ActualDesignRow = 6;
		
		// The rate button alone is red, and the color goes back to cyan for the logo.
		GUI.contentColor = Color.red;
		Rect ratepage = new Rect(0,DesignRowHigh * (ActualDesignRow - 1),Screen.width,DesignRowHigh/2);
		if(GUI.Button(ratepage,TextLanguageScript.Instance.GetText("26")))
		{
			Application.OpenURL("market://details?id=com.example.SpaceShipOneApp");
		}		
		GUI.contentColor = Color.cyan;
		ActualDesignRow = 7;
		// The logo is centred, starting a quarter of the way across and spanning half the width
		// and one full row.
		Rect RectLogo = new Rect(Screen.width/4,DesignRowHigh * (ActualDesignRow - 1),Screen.width/2,DesignRowHigh);
		GUI.DrawTexture(RectLogo,JalleroLogo);
		
		
		
		ActualDesignRow = 9;
		// The exit button is a square one row high at the right edge; row 9 starts at 8 *
		// DesignRowHigh, which is 960 px for 120 px rows.
		Rect RectExit = new Rect(Screen.width-DesignRowHigh,DesignRowHigh * (ActualDesignRow - 1),DesignRowHigh,DesignRowHigh);
		
		// Restoring the styles before the exit button means it is drawn with the skin's own sizes,
		// alignment and color.
		GUI.skin.label.fontSize = oldtxtsize;
		GUI.skin.button.fontSize = oldbtntxtsize;
		GUI.contentColor = oldcolor;
		GUI.skin.label.alignment = oldalign;
		if(GUI.Button(RectExit,ExitImage))
		{
			Application.LoadLevel("Menu");
		}
		
		
		
	}
	
	// Update is called once per frame
	void Update () 
	{
		// Escape quits the application instead of returning to the Menu scene.
		if(Input.GetKeyDown(KeyCode.Escape))
		{
			Application.Quit();
		}
		
		if(Input.touchCount > 0)
		{
			touch = Input.touches[0];
			if(touch.phase == TouchPhase.Moved)
			{
				// Only the first touch counts, and its vertical movement is scaled by 50.
				scrollViewVector.y +=  50 * touch.deltaPosition.y;
			}
		}

	}
}
