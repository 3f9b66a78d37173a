/*
 * Splits the screen into a grid of 12 rows by 8 columns and builds the pixel rectangle of the
 * top-left cell each frame.
 */
using UnityEngine;

public class ScoreScript : MonoBehaviour
{
	public int score;
	private const int DesignRows = 12;
	private const int DesignColumns = 8;
	private int DesignRowHigh;
	private int DesignColumnWidth;
	private int ActualDesignRow;
	private int ActualDesignColumn;
	
	//- Constructor -------------------------------
	public ScoreScript()
	{
	}
	
//- Initialisation -------------------------------------
	void Start ()
	{
		// Integer division drops any remainder, so a 1000-pixel height gives 83-pixel rows with 4
		// pixels left over.
		DesignRowHigh = Screen.height / DesignRows;
		DesignColumnWidth = Screen.width / DesignColumns;
		ActualDesignRow = 0;
		ActualDesignColumn = 0;
	}

	void Awake ()
	{
	}
	
// - update  -----------------------------------------
	void Update ()
	{
		ActualDesignRow = 1;
		ActualDesignColumn = 1;
		// Row and column are 1-based, so cell (1,1) starts at pixel (0,0).
		Rect position = new Rect(DesignColumnWidth * (ActualDesignColumn - 1), DesignRowHigh * (ActualDesignRow-1), DesignColumnWidth, DesignRowHigh);
	}
}
