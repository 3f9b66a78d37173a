using UnityEngine;

/// <summary>
/// Progress of one level: its mission (achievement number 1 to 6), its state (0 not finished, 1
/// finished) and the best score. The text form joins the three with ",", e.g. "2,1,0", so it
/// holds neither ":" nor "|", which GameProgress uses to join the levels.
/// </summary>
public class LevelProgress {

	int mAchievement;
	int mLevel;
	int mScore;

	public LevelProgress(int nAchievement, int nLevel, int nScore) {
		mAchievement = nAchievement;
		mLevel = nLevel;
		mScore = nScore;
	}

	public int Level {
		get { return mLevel; }
	}

	// keeps the better state and score of both; true if this one changed
	public bool MergeWith(LevelProgress lp) {
		bool bChanged = lp.mLevel > mLevel || lp.mScore > mScore;

		mLevel = Mathf.Max(mLevel, lp.mLevel);
		mScore = Mathf.Max(mScore, lp.mScore);

		return bChanged;
	}

	// mission of a level: levels 1-4 belong to achievement 1, ..., levels 21-24 to achievement 6
	public static int GetAchievementNumberForLevel(int level) {
		return (level - 1) / GameConsts.Progression.MaxLevel + 1;
	}

	public override string ToString() {
		return mAchievement + "," + mLevel + "," + mScore;
	}
}
