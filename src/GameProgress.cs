using System.Globalization;

/// <summary>
/// The player's progress: one LevelProgress per level (1 to 24) and the settings. The text form
/// is the one GameManager.GetAllAchievementProgressFromPlayServiceAsString builds, "1:3|" and the
/// levels joined by ":", followed by "|sound,autologin,speed" only for a progress that holds
/// settings of its own. The service's copy holds none and shows the defaults until it takes
/// them from another progress in MergeWith.
/// </summary>
public class GameProgress {

	// version of the text form
	const string cVersion = "1:3";

	LevelProgress[] mLevels = new LevelProgress[GameConsts.Progression.LevelCount];
	bool bHasSettings = false;
	bool bSound = true;
	bool bAutoLogin = false;
	float fSpeed = 2f;		// PlayerScript's own default speed
	bool bDirty = false;

	public GameProgress() {
		for (int i = 0; i < mLevels.Length; i++) {
			mLevels[i] = new LevelProgress(LevelProgress.GetAchievementNumberForLevel(i + 1), 0, 0);
		}
	}

	// a setting changed here makes this progress hold settings of its own
	public bool Sound {
		get { return bSound; }
		set { bSound = value; bHasSettings = true; }
	}

	public bool AutoLogin {
		get { return bAutoLogin; }
		set { bAutoLogin = value; bHasSettings = true; }
	}

	public float Speed {
		get { return fSpeed; }
		set { fSpeed = value; bHasSettings = true; }
	}

	public bool Dirty {
		get { return bDirty; }
		set { bDirty = value; }
	}

	public LevelProgress GetLevelProgress(int nLevel) {
		return mLevels[nLevel - 1];
	}

	public int GetLevelState(int nLevel) {
		return GetLevelProgress(nLevel).Level;
	}

	// marks the level finished; false only for a level the game does not have
	public bool UnlockLevelState(int nLevel) {
		if (nLevel < 1 || nLevel > mLevels.Length) {
			return false;
		}
		GetLevelProgress(nLevel).MergeWith(new LevelProgress(LevelProgress.GetAchievementNumberForLevel(nLevel), 1, 0));
		return true;
	}

	// the first level not finished, LevelCount + 1 when all are
	public int GetNextLevel() {
		int nLevel = 1;
		while (nLevel <= mLevels.Length && GetLevelState(nLevel) != 0) {
			nLevel++;
		}
		return nLevel;
	}

	// each level keeps the better of both; settings are taken from gp only if this holds none
	public void MergeWith(GameProgress gp) {
		for (int i = 0; i < mLevels.Length; i++) {
			mLevels[i].MergeWith(gp.mLevels[i]);
		}
		if (!bHasSettings && gp.bHasSettings) {
			Sound = gp.Sound;
			AutoLogin = gp.AutoLogin;
			Speed = gp.Speed;
		}
	}

	public override string ToString() {
		string sRet = cVersion + "|" + string.Join(":", (object[])mLevels);

		if (bHasSettings) {
			sRet += "|" + (bSound ? 1 : 0) + "," + (bAutoLogin ? 1 : 0) + "," + fSpeed.ToString(CultureInfo.InvariantCulture);
		}
		return sRet;
	}

	// any text not starting with the version (e.g. "" or "Ups - catch: ...") gives a fresh progress
	public static GameProgress FromString(string s) {
		GameProgress gp = new GameProgress();
		string[] asParts = s.Split('|');

		if (asParts.Length > 1 && asParts[0] == cVersion) {
			string[] asLevels = asParts[1].Split(':');
			for (int i = 0; i < asLevels.Length && i < gp.mLevels.Length; i++) {
				string[] asValues = asLevels[i].Split(',');
				gp.mLevels[i] = new LevelProgress(int.Parse(asValues[0]), int.Parse(asValues[1]), int.Parse(asValues[2]));
			}
			if (asParts.Length > 2) {
				string[] asSettings = asParts[2].Split(',');
				gp.Sound = asSettings[0] == "1";
				gp.AutoLogin = asSettings[1] == "1";
				gp.Speed = float.Parse(asSettings[2], CultureInfo.InvariantCulture);
			}
		}
		return gp;
	}

	// There is one save file for every user (FileScript's, in the working directory).
	public bool SaveToDisk(string sUser) {
		return new FileScript().WriteFile(ToString());
	}

	// the saved progress, or a fresh one when there is no readable save
	public static GameProgress LoadFromDisk(string sUser) {
		try {
			return FromString(new FileScript().ReadFile());
		} catch {
			return new GameProgress();
		}
	}

	// all levels back to the start, settings kept, and saved
	public bool SaveToDiskInit(string sUser) {
		mLevels = new GameProgress().mLevels;
		return SaveToDisk(sUser);
	}
}
