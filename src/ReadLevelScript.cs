using UnityEngine;

/// <summary>
/// One spawn command parsed from a level text line: time, prefab, start x/y, curve type and
/// x-direction.
/// </summary>
public class LineInfo
{
	private long  lMilliSecond;								// milliseconds of the command (level time)
	private string  sPrefab;								// Prefab of object to show at mSec Level Time
	private string sCurveType;								// movement path curve type like moveLinear, moveSine, ....
	private float fXPos;									// X - Position where object spawns
	private float fYPos;									// Y - Position where object spawns
	private string sDirectionX;								// X - Direction in case of randomisation, - or +

	public LineInfo() {
		lMilliSecond = 0;
		sPrefab = string.Empty;
		sCurveType = string.Empty;
		fXPos = 0f;
		fYPos = 0f;
		sDirectionX = string.Empty;
	}  // Default constructor

	/// <summary>
	/// Copies the field values; the string references are shared, which is harmless because strings
	/// are immutable.
	/// </summary>
	public LineInfo(LineInfo Value) {
		lMilliSecond = Value.GetMilliSecond();
		sPrefab = Value.GetPrefab();
		sCurveType = Value.GetCurveType();
		fXPos = Value.GetXPos();
		fYPos = Value.GetYPos();
		sDirectionX = Value.GetDirectionX();
	}  // Copy constructor

	public long GetMilliSecond() {
		return lMilliSecond;
	}  // GetMillisecond

	public string GetPrefab() {
		return sPrefab;
	}  // GetPrefab

	public string GetCurveType() {
		return sCurveType;
	}  // GetCurveType

	public float GetXPos() {
		return fXPos;
	}  // GetXPos

	public float GetYPos() {
		return fYPos;
	}  // GetYPos

	public string GetDirectionX() {
		return sDirectionX;
	}  // GetDirectionX

	public void SetMilliSecond(long PlMilliSecond) {
		lMilliSecond = PlMilliSecond;
	}  // SetMillisecond

	public void SetPrefab(string PsPrefab) {
		sPrefab = PsPrefab;
	}  // SetPrefab

	public void SetCurveType(string PsCurveType) {
		sCurveType = PsCurveType;
	}  // SetCurveType

	public void SetXPos(float PfXPos) {
		fXPos = PfXPos;
	}  // SetXPos

	public void SetYPos(float PfYPos) {
		fYPos = PfYPos;
	}  // SetYPos

	public void SetDirectionX(string PsDirectionX) {
		sDirectionX = PsDirectionX;
	}  // SetDriectionX
}

/// <summary>
/// One block entry from a level file: start time, block file name and an x offset added to every
/// line of that block.
/// </summary>
public class LineInfoBlock
{
	private long  lMilliSecond;						// milliseconds of the command (level time)
	private string  sFilename;						// Filename of block levelfile
	private float fXPos;							// X - Position where block begins
	
	public LineInfoBlock() {
		lMilliSecond = 0;
		sFilename = string.Empty;
		fXPos = 0f;
	}  // Default constructor
	
	/// <summary>
	/// Maps a LineInfo into a block entry, with the prefab field taken as the block file name.
	/// </summary>
	public LineInfoBlock(LineInfo Value) {
		lMilliSecond = Value.GetMilliSecond();
		sFilename = Value.GetPrefab();
		fXPos = Value.GetXPos();
	}  // Copy constructor
	
	public long GetMilliSecond() {
		return lMilliSecond;
	}  // GetMillisecond
	
	public string GetFilename() {
		return sFilename;
	}  // GetFilename
	
	public float GetXPos() {
		return fXPos;
	}  // GetXPos
	
	public void SetMilliSecond(long PlMilliSecond) {
		lMilliSecond = PlMilliSecond;
	}  // SetMillisecond
	
	public void SetFilename(string PsFilename) {
		sFilename = PsFilename;
	}  // SetFilename
	
	public void SetXPos(float PfXPos) {
		fXPos = PfXPos;
	}  // SetXPos
}

/// <summary>
/// Loads levels from Resources/LevelDesc text assets whose fields are separated by ';'.
/// </summary>
public class ReadLevelScript                                        // Read a levelfile for a specific level
{
	private const string Deliniators = ";";
	private string Filename;								// Current Levelfilename
	private float fLevelTime;								// Level time just red from file

	//- Constructor --------------------------------------
	public ReadLevelScript()
	{
		Filename = string.Empty;
		fLevelTime = 0f;
	}

//- Levelinfo Reader
	public LineInfo[] GetLevelInfo(int nLevel)							// The Level to read
	{
		// Selected level will be loaded from file Levelname of Levelnumber and returns it.
		LineInfo[] aLevelInfoSub = null;
		LineInfo[] aLevelInfo = null;
		LineInfo[] aLevelInfoSource = null;
		LineInfoBlock[] aLevelInfoBlocks = null;
		string sBlockFilename = string.Empty;
		bool bSuccess = false;
		float fXPos = 0f;

		try
		{
			// Load level file including the blocks, necessary to fil the lines correct !!!
			string sFilenameBlock = "Level_" + System.Convert.ToString(nLevel);
			// The level file holds a time value on its first line and then one block reference per
			// line; every block file is loaded and its lines are appended in order.
			bSuccess = LoadBlockFile(sFilenameBlock, out aLevelInfoBlocks);
			if (aLevelInfoBlocks != null)
			{
				// read the blocks
				if (bSuccess)
				{
					// Stops at the first block that is empty or fails to load; after a failure
					// bSuccess is false and the whole level returns null.
					for (long Index = 0; Index < aLevelInfoBlocks.Length; Index++)
					{
						try
						{
							sBlockFilename = aLevelInfoBlocks[Index].GetFilename();
						}
						catch (System.Exception)
						{
							sBlockFilename = string.Empty;
						}
						if (sBlockFilename.Length > 0)
						{
							SetFilename(sBlockFilename);
							bSuccess = Load("LevelDesc/Blocks/", out aLevelInfoSource);
							if (bSuccess)
							{
								// The blocks comming from file may be multiplied along the x-axis! -> move the the same blocks along the x-axis
								fXPos = aLevelInfoBlocks[Index].GetXPos();				// multiplier of x-axsis - multiplication block (in block file)
								for (long lLineIndex = 0; lLineIndex < aLevelInfoSource.Length; lLineIndex++)
								{
									// copy the aLevelinfoSource and add fXpos to Xpos
									if (aLevelInfoSource[lLineIndex] != null)
									{
										try
										{
											// The block's x offset shifts each loaded line, e.g. a
											// line at x 0.5 in a block at offset 2 spawns at x
											// 2.5.
											aLevelInfoSource[lLineIndex].SetXPos(aLevelInfoSource[lLineIndex].GetXPos() + fXPos);
										}
										catch (System.Exception)
										{
											aLevelInfoSource[lLineIndex].SetXPos(0f);
										}
									}
								}

								// copy the read block line infos into the levels lines
								if (aLevelInfoSub != null)
								{
									// aLevelInfoSub is copied out and then rebuilt one block
									// larger each time, so n blocks cost O(n²) copying.
									aLevelInfo = new LineInfo[aLevelInfoSub.Length];
									System.Array.Copy(aLevelInfoSub, aLevelInfo, aLevelInfo.Length);
								}
								if (aLevelInfo == null)
								{
									aLevelInfoSub = new LineInfo[aLevelInfoSource.Length];
									System.Array.Copy(aLevelInfoSource, aLevelInfoSub, aLevelInfoSub.Length);				// and copy them into level lines 
								}
								else
								{
									aLevelInfoSub = new LineInfo[aLevelInfo.Length + aLevelInfoSource.Length];
									System.Array.Copy(aLevelInfo, aLevelInfoSub, aLevelInfo.Length);
									System.Array.Copy(aLevelInfoSource, 0, aLevelInfoSub, aLevelInfo.Length, aLevelInfoSource.Length);
								}
							}
							else
							{
								Debug.LogError("Load Blocklevel failed. Filename: '" + sBlockFilename + "'");
								break;
							}
						}
						else
						{
							break;
						}
					}
				}
			}
		}
		catch (System.Exception)
		{
			return null;
		}

		// An empty or missing block list still counts as success if LoadBlockFile succeeded, and
		// then null is returned because no lines were added.
		if (bSuccess)
			return aLevelInfoSub;
		else
			return null;
	}

	//- Backgroundinfo Reader
	public LineInfo[] GetLevelBackInfo(int nLevel)
	{
		// selected background will be loaded from file Backgroundname of Levelnumber and returns it.
		LineInfo[] aLevelBackInfo = null;
		bool success = false;
		
		SetFilenameBack(nLevel);
		// Background lines are loaded with the same parser as block lines.
		success = Load("LevelDesc/", out aLevelBackInfo);						// read the background infos, return always same
		if (success)
			return aLevelBackInfo;
		else
			return null;
	}

	public float GetLevelTime()
	{
		return fLevelTime;
	}
	
	private void SetFilename(string sFilename)
	{
		Filename = sFilename;
	}

	private void SetFilenameBack(int nLevel)
	{
		// evaluate backgrounds Level_2_Back 1-4
		int nScene = nLevel % 4;
		// Backgrounds cycle through 1 to 4: level 5 uses Level_1_Back and level 8 uses
		// Level_4_Back.
		if (nScene == 0) { nScene = 4; }
		Filename = "Level_" + System.Convert.ToString(nScene) + "_Back";
	}


	/// <summary>
	/// Returns false when the asset is missing, because the null text throws, and also on a
	/// non-numeric fifth field, since that parse has no inner catch.
	/// </summary>
	private bool Load(string PsDirectory, out LineInfo[] PaLineInfos)
	{																//Load Levelinfo out of a TextAsset
		PaLineInfos = new LineInfo[0];
		try
		{
			string[] asLines;
			string[] asLineparams;
			string sLine;

			// Load Levelinfofile
			TextAsset asset = (TextAsset)Resources.Load(PsDirectory + Filename);
			// read lines of file
			asLines = asset.text.Split('\n');
			// read information within lines
			if (asLines.Length > 0)
			{

				// Create the lineinfo-structs (up to vars: nbr of lines used)
				PaLineInfos = new LineInfo[asLines.Length];

				int nRow = 0;
				for (int nLoop = 0; nLoop < asLines.Length; nLoop++)				// read lines and prepare commands at level line time
				{
					sLine = asLines[nLoop];
					sLine = sLine.Replace("\n", string.Empty);
					sLine = sLine.Replace("\r", string.Empty);
					if (sLine.Length > 0)
					{
						LineInfo Info = new LineInfo();
						asLineparams = sLine.Split(Deliniators[0]);							//;-seperated commands on row

						// Lines with fewer than four fields are still stored with default values.
						if (asLineparams.Length >= 4)
						{
							// convert time value as command start time
							try
							{
								Info.SetMilliSecond(System.Convert.ToInt64(asLineparams[0]));
							}
							catch
							{
								Info.SetMilliSecond(0);
							}
							// set the prefab to use
							Info.SetPrefab(asLineparams[1]);
							// convert the xposition to spawn object at
							try
							{
								Info.SetXPos(float.Parse(asLineparams[2], System.Globalization.CultureInfo.InvariantCulture));
							}
							catch
							{
								Info.SetXPos(0f);
							}
							// set the curve typ to move the spawned object
							Info.SetCurveType(asLineparams[3]);
							if (asLineparams.Length >= 5)
							{
								Info.SetYPos(float.Parse(asLineparams[4], System.Globalization.CultureInfo.InvariantCulture));				// set the y-pos to spawn
							}
							else
							{
								// A y of 99 marks a line that gave no y-position.
								Info.SetYPos(GameConsts.UndefPosition);										// set default y-pos to spawn
							}
							if (asLineparams.Length >= 6)
							{
								Info.SetDirectionX(asLineparams[5]);					// set the direction to spawn for xpos -/+
							}
							else
							{
								Info.SetDirectionX(GameConsts.UndefDirectionX);								// set default direction
							}
							PaLineInfos[nRow] = Info;
						}
						else
						{
							// wrong number of arguments, info with defaults
							PaLineInfos[nRow] = Info;
						}
						nRow = nRow + 1;
					}
					else
						break;															// no empty lines in file !
				}
				System.Array.Resize(ref PaLineInfos, nRow);
			}
			return true;
		}
		catch (System.Exception)
		{
			return false;
		}
	}

	private bool LoadBlockFile(string PsFilename, out LineInfoBlock[] PaLineInfosBlock)
	{
		PaLineInfosBlock = new LineInfoBlock[0];
		try
		{
			string[] asLines;
			string[] asLineparams;
			string sLine;
			
			// Load Levelinfofile
			TextAsset asset = (TextAsset)Resources.Load("LevelDesc/" + PsFilename);
			// read lines of file
			asLines = asset.text.Split('\n');
			// read information within lines
			if (asLines.Length > 0)
			{
				
				// Create the lineinfo-structs (up to vars: nbr of lines used)
				PaLineInfosBlock = new LineInfoBlock[asLines.Length-1];
				
				int nRow = 0;
				for (int nLoop = 0; nLoop < asLines.Length; nLoop++)				// read lines and prepare commands at level line time
				{
					sLine = asLines[nLoop];
					sLine = sLine.Replace("\n", string.Empty);
					sLine = sLine.Replace("\r", string.Empty);
					if (nLoop == 0)													// get the level time (milliseconds)
					{
						fLevelTime = float.Parse(sLine, System.Globalization.CultureInfo.InvariantCulture);
					}
					else
					{
						// Reading stops at the first blank line, so nothing after it is loaded;
						// the unfilled array slots stay null.
						if (sLine != null && sLine.Length > 0)
						{
							LineInfoBlock Info = new LineInfoBlock();
							asLineparams = sLine.Split(Deliniators[0]);							//;-seperated commands on row
							
							if (asLineparams.Length == 3)
							{
								// convert time value as command start time
								try
								{
									Info.SetMilliSecond(System.Convert.ToInt64(asLineparams[0]));
								}
								catch
								{
									Info.SetMilliSecond(0);
								}
								// set the filename of block
								Info.SetFilename(asLineparams[1]);
								// convert the xposition to spawn object at
								try
								{
									Info.SetXPos(float.Parse(asLineparams[2], System.Globalization.CultureInfo.InvariantCulture));
								}
								catch
								{
									Info.SetXPos(0f);
								}
								PaLineInfosBlock[nRow] = Info;
							}
							else
							{
								// wrong number of arguments, info with defaults
								PaLineInfosBlock[nRow] = Info;
							}
						}
						else
							break;															// no empty lines in file !
						nRow = nRow + 1;
					}
				}
			}
			return true;
		}
		catch (System.Exception)
		{
			return false;
		}
	}
}
