using UnityEngine;

/// <summary>
/// Game over window, FinishLevelScript's counterpart: PlayerScript adds it when the ship is
/// destroyed. It stops the game and offers the level again, the mission map or the main menu.
/// </summary>
public class GameOverScript : MonoBehaviour {

	public GUISkin jalleroSkin;

	private const int DesignRows = 7;
	private int DesignRowHigh;
	private int nOffsetX;
	private int buttonWidth;
	private Rect WindowRect;

	private Texture2D ButtonBackBlackTexture;

	// Use this for initialization
	void Start () {

		ButtonBackBlackTexture = (Texture2D)Resources.Load("ButtonBackBlack");

		// sized as FinishLevelScript's window: a tenth of the screen free on every side
		WindowRect = new Rect(Screen.width / 10, Screen.height / 10, Screen.width - 2 * (Screen.width / 10), Screen.height - 2 * (Screen.height / 10));

		nOffsetX = (int)WindowRect.width / 6;
		buttonWidth = (int)WindowRect.width * 2 / 3;
		DesignRowHigh = (int)WindowRect.height / DesignRows;
	}

	void OnGUI() {

		GUI.skin = jalleroSkin;

		// the game stays stopped while this window is shown
		Time.timeScale = 0f;

		GUI.ModalWindow( 0, WindowRect, GameOverWindow, string.Empty );
	}

	void GameOverWindow( int windowID ) {

		int oldLabelFontSize = GUI.skin.label.fontSize;
		int oldButtonFontSize = GUI.skin.button.fontSize;
		Color oldColor = GUI.contentColor;

		// headline
		GUI.skin.label.fontSize = GameConsts.GUISize.HeadlineTextSize_normal;
		GUI.contentColor = Color.red;
		GUI.Label( new Rect( 0, DesignRowHigh, WindowRect.width, DesignRowHigh ), TextLanguageScript.Instance.GetText("28") );

		// play again, mission map, main menu
		GUI.skin.button.fontSize = GameConsts.GUISize.ButtonTextSize_small;
		GUI.contentColor = Color.cyan;
		ChoiceButton( 4, "29", "Level_01" );
		ChoiceButton( 5, "11", "Mission" );
		ChoiceButton( 6, "6", "Menu" );

		GUI.skin.label.fontSize = oldLabelFontSize;
		GUI.skin.button.fontSize = oldButtonFontSize;
		GUI.contentColor = oldColor;
	}

	// a button in the given design row that loads the scene
	void ChoiceButton( int nRow, string sTextId, string sScene ) {

		Rect ButtonRect = new Rect( nOffsetX, DesignRowHigh * (nRow - 1), buttonWidth, DesignRowHigh );
		GUI.Box( ButtonRect, ButtonBackBlackTexture );
		if( GUI.Button( ButtonRect, TextLanguageScript.Instance.GetText(sTextId) ) ) {
			Application.LoadLevel( sScene );
		}
	}
}
