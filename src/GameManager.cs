/*
 * Keeps one shared game state for level progress and ties it to Google Play Games achievements and
 * leaderboards. Progress lives in a GameProgress object that is loaded from disk under the local
 * user name and saved back after changes. Authenticate activates the Play Games platform and
 * rebuilds progress from achievement step counts. It then merges the disk copy into that progress
 * and pushes any level the service lags on back through ReportProgress. Reporting a level unlocks
 * it locally, increments the matching achievement and saves. The other methods map achievement
 * numbers 1 to 6 and names to service ids, read level and mission states, and open the platform's
 * UIs.
 */
using UnityEngine;
using System.Collections.Generic;
using GooglePlayGames;
using GooglePlayGames.BasicApi;

public class GameManager {
	/// <summary>
	/// The static initializer runs the private constructor the first time the class is used, so the
	/// first disk load uses whatever Social.localUser.userName holds at that moment.
	/// </summary>
	static GameManager sInstance = new GameManager();	// singleton

	// achievement ids at the game service
	const string ACH_ID_BASE = "<ACHIEVEMENT_ID_BASE>";
	const string ACH_ID_FOG = "<ACHIEVEMENT_ID_FOG>";
	const string ACH_ID_DARK = "<ACHIEVEMENT_ID_DARK>";
	const string ACH_ID_METEORITE = "<ACHIEVEMENT_ID_METEORITE>";
	const string ACH_ID_CAMOUFLAGE = "<ACHIEVEMENT_ID_CAMOUFLAGE>";
	const string ACH_ID_INVASION = "<ACHIEVEMENT_ID_INVASION>";

	// leaderboard ids at the game service
	const string LB_ID_BASE = "<LEADERBOARD_ID_BASE>";
	const string LB_ID_FOG = "<LEADERBOARD_ID_FOG>";
	const string LB_ID_DARK = "<LEADERBOARD_ID_DARK>";
	const string LB_ID_METEORITE = "<LEADERBOARD_ID_METEORITE>";
	const string LB_ID_CAMOUFLAGE = "<LEADERBOARD_ID_CAMOUFLAGE>";
	const string LB_ID_INVASION = "<LEADERBOARD_ID_INVASION>";

	/// <summary>
	/// Set only by callers through Level; HasNextLevel compares it with a fixed 4, not with
	/// GameConsts.Progression.MaxLevel.
	/// </summary>
	int mLevel = 0;
	/// <summary>
	/// Starts at mission 1; SelectedMission stores any value without a range check.
	/// </summary>
	int nSelectedMission = 1;
	/// <summary>
	/// Reassigned on each sign-in attempt, so references taken earlier through Progress keep the
	/// previous object.
	/// </summary>
	GameProgress mGameProgress;
	/// <summary>
	/// Number of missions; GetAchievementStates sizes its result array with it.
	/// </summary>
	readonly int MaxMissions = GameConsts.Progression.MaxMission;

	// Google Play Services related stuff:
	bool mAuthenticating = false;
	string mAuthProgressMessage = "SignIIn";
	
	//Achievements unlocked dic
	Dictionary<string, bool> mUnlockedAchievements = new Dictionary<string, bool>();
	
	//Achievements pending increments
	Dictionary<string, int> mPendingIncrements = new Dictionary<string, int>();
	
	long lPlayerScore = 0;
	int mHighestPostedScore = 0;
	bool mSaving = false;
	/// <summary>
	/// Set true when the first sign-in attempt finishes, whether or not it succeeded; from then on
	/// Authenticate returns at once unless a caller clears it through AutoLoginDoneOnce.
	/// </summary>
	bool bAutoLoginDoneOnce = false;
	
	/// <summary>
	/// Seeds the unlock map with every achievement id so ContainsKey finds each one; an entry
	/// becomes true only in UnlockAchievement's success callback.
	/// </summary>
	GameManager() {
		mUnlockedAchievements.Add(ACH_ID_BASE, false);
		mUnlockedAchievements.Add(ACH_ID_FOG, false);
		mUnlockedAchievements.Add(ACH_ID_DARK, false);
		mUnlockedAchievements.Add(ACH_ID_CAMOUFLAGE, false);
		mUnlockedAchievements.Add(ACH_ID_METEORITE, false);
		mUnlockedAchievements.Add(ACH_ID_INVASION, false);

		mPendingIncrements.Add(ACH_ID_BASE, 0);
		mPendingIncrements.Add(ACH_ID_FOG, 0);
		mPendingIncrements.Add(ACH_ID_DARK, 0);
		mPendingIncrements.Add(ACH_ID_CAMOUFLAGE, 0);
		mPendingIncrements.Add(ACH_ID_METEORITE, 0);
		mPendingIncrements.Add(ACH_ID_INVASION, 0);

		mGameProgress = GameProgress.LoadFromDisk(Social.localUser.userName);
	}

	public static GameManager Instance { get { return sInstance; } }

    public long PlayerScore
    {
        get { return lPlayerScore; }
        set { lPlayerScore = value; }
    }

    public bool AutoLoginDoneOnce
    {
        get { return bAutoLoginDoneOnce; }
        set { bAutoLoginDoneOnce = value; }
    }

	public int Level {
		get { return mLevel; }
		set { mLevel = value; }
	}


    GooglePlayGames.BasicApi.PlayGamesClientConfiguration config;

	public int SelectedMission {
		get { return nSelectedMission; }
		set { 
			nSelectedMission = value; 
		}
	}
	
	// unlock the level locally and report it to the service; returns
	// true if both succeeded.
	public bool ReportProgress(int level) {
		// update our local perception of progress
		bool bReported = mGameProgress.UnlockLevelState(level);

		// The achievement is incremented and progress saved only when UnlockLevelState returns
		// true; otherwise the service and the disk are left alone and false is returned.
		if (bReported)
		{
			// The level is mapped to its achievement number and then to the service id; the
			// increment's result becomes the return value.
			bReported = IncrementAchievement(GetAchievementIdByNumber(LevelProgress.GetAchievementNumberForLevel(level)));
			mGameProgress.SaveToDisk(Social.localUser.userName);
		}
		
		return bReported;
	}
	
	public bool HasNextLevel() {
		return mLevel < 4;
	}

	public GameProgress Progress { 
		get {
			return mGameProgress;
		}
	}
	
	public void SaveProgress() {
		mGameProgress.SaveToDisk(Social.localUser.userName);
	}
	
	/// <summary>
	/// Rewrites the disk copy through SaveToDiskInit for the current user and leaves mGameProgress
	/// in memory as it is.
	/// </summary>
	public bool ResetProgress() {
		return mGameProgress.SaveToDiskInit(Social.localUser.userName);
	}

	/// <summary>
	/// Unlocks an achievement.
	/// </summary>
	/// <param name='achId'>
	/// Ach identifier.
	/// </param>
	public bool UnlockAchievement(string achId)
    {
		bool bRet = false;
		// An id already marked unlocked in the map is not sent again. It is marked when the
		// callback reports success, so a failed unlock is sent again.
		if(Authenticated && !(mUnlockedAchievements.ContainsKey(achId) && mUnlockedAchievements[achId]))
		{
			// A value of 100 reports the achievement as fully complete through the Social API.
			Social.ReportProgress(achId,
				100, (bool success) => {
				// Report progress
				if (success) {
					bRet = true;
					mUnlockedAchievements[achId] = true;
				} else {
					bRet = false;
				}
			});
		}
		return bRet;
	}

	public bool ResetAchievement(string achId)
	{
		bool bRet = false;
		if(Authenticated && !(mUnlockedAchievements.ContainsKey(achId)))
		{
		Social.ReportProgress(achId,
			        0, (bool success) => {
			// Report progress
			if (success) {
				bRet = true;
			} else {
				bRet = false;
			}
		});
		}
		return bRet;
	}

	/// <summary>
	/// Parses the string built by the method below; when not signed in that string is empty.
	/// </summary>
	public GameProgress GetAllAchievementProgressFromPlayService(){

		string sAch = GetAllAchievementProgressFromPlayServiceAsString();
		return GameProgress.FromString(sAch);
	}

	/// <summary>
	/// Walks every level and reads the step count of the achievement that level belongs to. The
	/// level is marked reached when the count covers its share of the mission. Output is the header
	/// "1:3|" followed by one LevelProgress string per level, joined with ":". Without sign-in the
	/// result is an empty string, and any exception replaces it with text starting "Ups - catch:".
	/// </summary>
	public string GetAllAchievementProgressFromPlayServiceAsString(){
		string sAllData = string.Empty ;

		int i;
		int nAllLevelMax = GameConsts.Progression.LevelCount;
		//4 steps * 6 achievements

		int nLevelInMission = 0;
		Achievement ach;
		int nAchStepCount = 0;

		LevelProgress levelProgress = null;
		
		try{
			if(Instance.Authenticated) {
				// The cast relies on Authenticate having called PlayGamesPlatform.Activate, which
				// makes the Play Games platform Social.Active.
				PlayGamesPlatform pgpPlatform = (PlayGamesPlatform)Social.Active;

				sAllData = "1:3|"; // here the version string and following LevelProgress and we can split it - there is no more :: so 1:3 is pretty save to use

				// keeping mind: 1-25-50-75-100
				for (i = 1; i <= nAllLevelMax; i++) {
					// calculate in every loop here we are
					if(i < GameConsts.Progression.MaxLevel) {
						nLevelInMission = i;
					}else{
						// Gives the level's position inside its mission. With MaxLevel 4, levels 1
						// to 3 keep their number, level 4 gives 4 % 4 = 0 and level 6 gives 2, so
						// 0 marks each mission's last level.
						nLevelInMission = i % GameConsts.Progression.MaxLevel;
					}
					
					ach = pgpPlatform.GetAchievement(GetAchievementIdByNumber(LevelProgress.GetAchievementNumberForLevel(i)));
					if(ach != null ){
						// These levels read step counts of 1 to 4, which are mapped onto the
						// 25/50/75/100 scale the other levels use; no step gives 0.
						if(i >= 21 && i <= 24) {
							nAchStepCount = 0;
							switch(ach.CurrentSteps) {
							case 1:
								nAchStepCount = 25;
								break;
							case 2:
								nAchStepCount = 50;
								break;
							case 3:
								nAchStepCount = 75;
								break;
							case 4:
								nAchStepCount = 100;
								break;
							}
						}else{
							nAchStepCount = ach.CurrentSteps;
						}
						
						// Position 1 needs 25 steps, 2 needs 50, 3 needs 75 and the last (0) needs
						// exactly 100. With MaxLevel 4, level 7 is position 3, so a count of 75
						// marks it reached and 50 does not. && binds tighter than ||, so the
						// unbracketed first line groups as intended.
						if(nLevelInMission == 1 && nAchStepCount >= 25
						   || (nLevelInMission == 2 && nAchStepCount >= 50)
						   || (nLevelInMission == 3 && nAchStepCount >= 75)
						   || (nLevelInMission == 0 && nAchStepCount == 100)){
							// LevelProgress gets the achievement number, not the level; the second
							// argument is 1 for reached and 0 otherwise.
							levelProgress = new LevelProgress(LevelProgress.GetAchievementNumberForLevel(i), 1, 0);
						}else{
							levelProgress = new LevelProgress(LevelProgress.GetAchievementNumberForLevel(i), 0, 0);
						}
						
					}else{
						// A missing achievement gives unreached levels, so the result always holds
						// 24 entries.
						levelProgress = new LevelProgress(LevelProgress.GetAchievementNumberForLevel(i), 0, 0);
					}
					
					if(levelProgress != null){
						if(i==1){	// first time in loop
							sAllData += levelProgress.ToString();
						}else{
							// Entries after the first are joined with ":", so the "|" after the
							// header is the only "|" in the result.
							sAllData = sAllData + ":"+levelProgress.ToString();
						}
					}
					
				}
			}		
			
		}catch(System.Exception ex){
			sAllData = "Ups - catch: "+ ex.Message + " " + ex.Source + " " + ex.Data;
		}
		
		return sAllData;
	}
	
	/// <summary>
	/// Lists raw values as "level:steps" joined with "|", or "level:ACH==NULL" when the service has
	/// no such achievement. Levels 21 to 24 show their 1 to 4 steps remapped to 25 to 100. The "#"
	/// format prints 0 as nothing, so a level with no steps appears as "5:".
	/// </summary>
	public string GetAllAchievementValuesFromPlayServiceAsString(){
		string sAllData = string.Empty ;
		
		int i;
		int nAllLevelMax = GameConsts.Progression.LevelCount;
		//4 steps * 6 achievements
		
		Achievement ach;
		int nAchStepCount = 0;
		
		try{
			if(Instance.Authenticated) {
				PlayGamesPlatform pgpPlatform = (PlayGamesPlatform)Social.Active;
				
				sAllData = "1:3|"; // here the version string and following LevelProgress and we can split it - there is no more :: so 1:3 is pretty save to use

				for (i = 1; i <= nAllLevelMax; i++) {
					ach = pgpPlatform.GetAchievement(GetAchievementIdByNumber(LevelProgress.GetAchievementNumberForLevel(i)));
					if(i >= 21 && i <= 24) {
						// so we make here something like transaction for multiple steps
						nAchStepCount = 0;
						// A missing achievement counts as 0 steps here, which the switch leaves at
						// 0.
						switch(ach != null ? ach.CurrentSteps : 0) {
						case 1:
							nAchStepCount = 25;
							break;
						case 2:
							nAchStepCount = 50;
							break;
						case 3:
							nAchStepCount = 75;
							break;
						case 4:
							nAchStepCount = 100;
							break;
						}
					
						if(ach != null ){
							if(i==1){
								sAllData = i.ToString("#") + ":"+nAchStepCount.ToString("#");
							}else{
								sAllData += "|"+i.ToString("#") + ":"+nAchStepCount.ToString("#");
							}
						}else{
							if(i==1){
								sAllData = i.ToString("#") + ":" + "ACH==NULL";
							}else{
								sAllData = sAllData + "|"+i.ToString("#") + ":" + "ACH==NULL";
							}
						}
					}else{
						if(ach != null ){
							if(i==1){
								sAllData = i.ToString("#") + ":"+ach.CurrentSteps.ToString("#");
							}else{
								sAllData += "|"+i.ToString("#") + ":"+ach.CurrentSteps.ToString("#");
							}
						}else{
							if(i==1){
								sAllData = i.ToString("#") + ":" + "ACH==NULL";
							}else{
								sAllData = sAllData + "|"+i.ToString("#") + ":" + "ACH==NULL";
							}
						}
					}				

				}
			}		
			
		}catch(System.Exception ex){
			sAllData = "Ups - catch: "+ ex.Message + " " + ex.Source + " " + ex.Data;
		}
		
		return sAllData;
		
	}
	
	/// <summary>
	/// For each level below GameProgress.GetNextLevel, in order, compares the service's step count
	/// with what that level should have produced, and calls ReportProgress when the service is
	/// behind. The loop stops at the first level not unlocked locally. A missing achievement reads
	/// as -1 and so always counts as behind.
	/// </summary>
	public void MergeWithUpdatePlayService(){
		int i=0;

		for(i=0;i<GameConsts.Progression.LevelCount;i++){
  			int nAchStepCount = GetAchievementCurrentStep(GetAchievementIdByNumber(LevelProgress.GetAchievementNumberForLevel(i+1)));
			if (i + 1 < mGameProgress.GetNextLevel()) {
				// it is Achievement => Complete
				if(i+1>=21 && i+1<=24){
					// Counted in single steps: with MaxLevel 4, level 22 (i = 21) expects 21 % 4 +
					// 1 = 2 steps.
					if(i % GameConsts.Progression.MaxLevel + 1 > nAchStepCount){
						Instance.ReportProgress(i+1);
					}
				}else{
					// With MaxLevel 4, level 6 (i = 5) expects (5 % 4 + 1) * 25 = 50, so a service
					// count of 25 triggers a report.
					if((i % GameConsts.Progression.MaxLevel + 1) * 25 > nAchStepCount){
						Instance.ReportProgress(i+1);
					}
				}
			}else{
				break;
			}
		}
	}

	// If using MultiStep Achivement
	public double GetAchievementProgress(string id) {
		// Non-incremental achievements return this starting value unchanged. Incremental ones
		// return percent complete, for example 2 of 4 steps gives 2.0 / 4 * 100 = 50, and the cast
		// to double keeps the fraction.
		double progress = 0.11;
		
		PlayGamesPlatform pgpPlatform = (PlayGamesPlatform)Social.Active;
		Achievement ach = pgpPlatform.GetAchievement(id);

		if(ach.IsIncremental) {
			progress = (double)ach.CurrentSteps / ach.TotalSteps * 100;
		
		}
		
		return progress;
	}


	// If using MultiStep Achivement
	public int GetAchievementCurrentStep(string id) {
		int progress = -1;
		
		PlayGamesPlatform pgpPlatform = (PlayGamesPlatform)Social.Active;
		Achievement ach = pgpPlatform.GetAchievement(id);
		
		// -1 when the service does not have the achievement
		if(ach != null) {
			progress = ach.CurrentSteps;
		}
		
		return progress;
	}
	
	public bool IncrementAchievement(string achId) {
		bool bRet = false;
		if (Social.localUser.authenticated)
		{
			PlayGamesPlatform pgpPlatform = (PlayGamesPlatform)Social.Active;

			// Invasion moves one step per call and the others move 25, matching the two step
			// scales the readers above handle.
			if(achId != ACH_ID_INVASION) {
				pgpPlatform.IncrementAchievement(achId,
				        25, (bool success) => {
					// Report progress
					if (success) {
						bRet = true;
					}
				});
			}else{
				pgpPlatform.IncrementAchievement(achId,
				        1, (bool success) => {
					// Report progress
					if (success) {
						bRet = true;
					}
				});
			}
		}
		
		return bRet;
	}
	
	/// <summary>
	/// For each mission, walks its MaxLevel levels and reports true only if every one has a nonzero
	/// state. nStepLevel carries on across missions, so with MaxLevel 4 mission 2 checks levels 5
	/// to 8.
	/// </summary>
	public bool[] GetAchievementStates() {
		bool bAchiv = true;
		int nStepLevel = 1;
		bool[] bAchievementStates = new bool[MaxMissions];
		
		for (int i = 1; i <= MaxMissions; i++) {
			bAchiv = true;
			for (int j = 1; j <= GameConsts.Progression.MaxLevel; j++) { 
				if (mGameProgress.GetLevelState(nStepLevel) == 0) {
					bAchiv = false;
				}
				nStepLevel++;
			}
			
			bAchievementStates[i-1] = bAchiv;
		}

		return bAchievementStates;
	}  
	
	
	/// <summary>
	/// Returns the states of the MaxLevel levels that belong to the named achievement; "Fog" is
	/// number 2, so with MaxLevel 4 it reads levels 5 to 8. i tracks the level, and j fills the
	/// result until the array is full.
	/// </summary>
	public bool[] GetLevelStates(string arch) {
		
		bool[] bLevelStates = new bool[GameConsts.Progression.MaxLevel];

		int nAchievement = GetAchievementNumber(arch);	//1..6
		int nStepLevel = (nAchievement - 1) * GameConsts.Progression.MaxLevel + 1;
		int j = 0;

		for (int i = nStepLevel; j < bLevelStates.Length; i++) { 
			if (mGameProgress.GetLevelState(i) == 0) {
				bLevelStates[j] = false;
			} else {
				bLevelStates[j] = true;
			}
			j++;
		}
		
		return bLevelStates;
	}

	/// <summary>
	/// Activate must run before Social.localUser.Authenticate so that Social.Active is the Play
	/// Games platform, which the casts in this class depend on. The outcome arrives in the
	/// callback, so progress changes after this method has returned.
	/// </summary>
	public void Authenticate() {
        if (Instance.Authenticated || bAutoLoginDoneOnce)
        {
			Debug.LogWarning("Ignoring repeated call to Authenticate().");
			return;
		}
		
		// Enable detailed logging 
		PlayGamesPlatform.DebugLogEnabled = true;
		// Activate the Play Games platform. This will make it the default
		// implementation of Social.Active
		PlayGamesPlatform.Activate();
		
		// sign in
		mAuthenticating = true;

		Social.localUser.Authenticate((bool success) => {
			if (success) {
				// if we signed in successfully, load data from cloud
				mAuthenticating = false;
                bAutoLoginDoneOnce = true;
		    	// The service copy becomes the base and the disk copy is merged into it.
		    	// MergeWithUpdatePlayService runs only after that, because it reads
		    	// mGameProgress.GetNextLevel.
		    	mGameProgress = GetAllAchievementProgressFromPlayService();
				GameProgress localProgress = GameProgress.LoadFromDisk(Social.localUser.userName);
				mGameProgress.MergeWith(localProgress);
				
				// if IR local save has data =/= PlayService Achievements then update PlayService Achievements
				MergeWithUpdatePlayService();

			} else {
                // A failed attempt still counts as done, so Authenticate will not retry; progress
                // falls back to the disk copy.
                bAutoLoginDoneOnce = true;
				// no need to show error message (signing in isn't a critical operation, we just won't be 
				// saving/retrieving game state to/from the cloud). It's enough to keep around a local variable 
				// explaining the current status for the UI
				mGameProgress = GameProgress.LoadFromDisk(Social.localUser.userName);
				Debug.LogWarning("Failed to sign in with Google Play Games.");
			}
		});
	}
	
	public bool Authenticating { get {
			return mAuthenticating;
		}
	}
	
	public bool Authenticated { get {
			return Social.Active.localUser.authenticated;
		}
	}
	
	/// <summary>
	/// Leaves mGameProgress and the auto-login flag as they are.
	/// </summary>
	public void SignOut() {
		((PlayGamesPlatform)Social.Active).SignOut();
	}
	
	public string AuthProgressMessage { get {
			return mAuthProgressMessage;
		}
	}
	
	/// <summary>
	/// Does nothing when not signed in.
	/// </summary>
	public void ShowLeaderboardUI() {
		if (Instance.Authenticated) {
			Social.ShowLeaderboardUI ();
		}
	}
	
	/// <summary>
	/// Does nothing when not signed in.
	/// </summary>
	public void ShowAchievementsUI() {
		if (Instance.Authenticated) {
			Social.ShowAchievementsUI ();
		}
	}


	/// <summary>
	/// Posts to leaderboard.
	/// </summary>
	/// <returns>
	/// TRUE on complete
	/// </returns>
	/// <param name='score'>
	/// >Score.
	/// </param>
	public bool PostToLeaderboard(long score, string leaderBoardID){
		// Reports only when signed in; GetLeaderBoardId or GetLeaderboardIdByNumber can supply the
		// leaderboard id.
		bool bRet = false;
		if (Social.localUser.authenticated) {
			Social.ReportScore (score, leaderBoardID, (bool success) => {
				// Report progress
				if (success)
				{
					bRet = true;
				}
			});
		}
		
		return bRet;
	}
	
	
	/// <summary>
	/// Numbers run 1 to 6 as Base, Fog, Dark, Meteorite, Camouflage, Invasion, matching
	/// GetAchievementNumber; any other number gives an empty string.
	/// </summary>
	public string GetAchievementNameByNumber(int nName) {
		string sRet = string.Empty;
		
		switch(nName) {
			case 1:
				sRet = "Base";
				break;
			case 2:
				sRet = "Fog";
				break;
			case 3:
				sRet = "Dark";
				break;
			case 4:
				sRet = "Meteorite";
				break;
			case 5:
				sRet = "Camouflage";
				break;
			case 6:
				sRet = "Invasion";
				break;
		default:
				sRet = string.Empty;
				break;
		}
		
		return sRet;
	}
	
	/// <summary>
	/// Same numbering as GetAchievementNameByNumber, returning the service id; an unknown number
	/// gives an empty string.
	/// </summary>
	public string GetAchievementIdByNumber(int nName) {
		string sRet = string.Empty;

		switch(nName) {
			case 1:
				sRet = ACH_ID_BASE;
				break;
			case 2:
				sRet = ACH_ID_FOG;
				break;
			case 3:
				sRet = ACH_ID_DARK;
				break;
			case 4:
				sRet = ACH_ID_METEORITE;
				break;
			case 5:
				sRet = ACH_ID_CAMOUFLAGE;
				break;
			case 6:
				sRet = ACH_ID_INVASION;
				break;
		default:
				sRet = string.Empty;
				break;
		}
		
		return sRet;
	}
	
	/// <summary>
	/// String switches match case-sensitively, so "fog" gives an empty string.
	/// </summary>
	public string GetAchievementId(string sName) {
		string sRet = string.Empty;
		
		switch(sName) {
			case "Base":
				sRet = ACH_ID_BASE;
				break;
			case "Fog":
				sRet = ACH_ID_FOG;
				break;
			case "Dark":
				sRet = ACH_ID_DARK;
				break;
			case "Meteorite":
				sRet = ACH_ID_METEORITE;
				break;
			case "Camouflage":
				sRet = ACH_ID_CAMOUFLAGE;
				break;
			case "Invasion":
				sRet = ACH_ID_INVASION;
				break;
		default:
				sRet = string.Empty;
				break;
		}
		
		return sRet;
	}  
	
	/// <summary>
	/// Unknown names give 0.
	/// </summary>
	public int GetAchievementNumber(string sName) {
		int nRet = 0;

		switch(sName) {
			case "Base":
				nRet = 1;
				break;
			case "Fog":
				nRet = 2;
				break;
			case "Dark":
				nRet = 3;
				break;
			case "Meteorite":
				nRet = 4;
				break;
			case "Camouflage":
				nRet = 5;
				break;
			case "Invasion":
				nRet = 6;
				break;
		default:
				nRet = 0;
				break;
		}
		
		return nRet;
	}
	
	/// <summary>
	/// Uses the same names as GetAchievementId and returns leaderboard ids.
	/// </summary>
	public string GetLeaderBoardId(string sName) {
		string sRet = string.Empty;
		
		switch(sName) {
			case "Base":
				sRet = LB_ID_BASE;
				break;
			case "Fog":
				sRet = LB_ID_FOG;
				break;
			case "Dark":
				sRet = LB_ID_DARK;
				break;
			case "Meteorite":
				sRet = LB_ID_METEORITE;
				break;
			case "Camouflage":
				sRet = LB_ID_CAMOUFLAGE;
				break;
			case "Invasion":
				sRet = LB_ID_INVASION;
				break;
		default:
				sRet = string.Empty;
				break;
		}
		
		return sRet;
	}
	
	/// <summary>
	/// Divides the achievement's total step constant by 10 using integer division, so a total of
	/// 100 gives 10 and 95 gives 9; unknown numbers give 0.
	/// </summary>
	public int GetLevelCountByNumber(int nName) {
		int nRet = 0;
		
		int nStepsCnt = 10;	
		
		switch(nName) {
			case 1:
				nRet = GameConsts.Achievements.BASE_TOTAL_STEPS;
				break;
			case 2:
				nRet = GameConsts.Achievements.FOG_TOTAL_STEPS;
				break;
			case 3:
				nRet = GameConsts.Achievements.DARK_TOTAL_STEPS;
				break;
			case 4:
				nRet = GameConsts.Achievements.METEORITE_TOTAL_STEPS;
				break;
			case 5:
				nRet = GameConsts.Achievements.CAMOUFLAGE_TOTAL_STEPS;
				break;
			case 6:
				nRet = GameConsts.Achievements.INVASION_TOTAL_STEPS;
				break;
		default:
				nRet = 0;
				break;
		}
		
		nRet = nRet / nStepsCnt;

		return nRet;
	}  
	
	/// <summary>
	/// Number-keyed counterpart of GetLeaderBoardId, with the same 1 to 6 order.
	/// </summary>
	public string GetLeaderboardIdByNumber(int nName) {
		string sRet = string.Empty;
		
		switch(nName) {
			case 1:
				sRet = LB_ID_BASE;
				break;
			case 2:
				sRet = LB_ID_FOG;
				break;
			case 3:
				sRet = LB_ID_DARK;
				break;
			case 4:
				sRet = LB_ID_METEORITE;
				break;
			case 5:
				sRet = LB_ID_CAMOUFLAGE;
				break;
			case 6:
				sRet = LB_ID_INVASION;
				break;
		default:
				sRet = string.Empty;
				break;
		}
		
		return sRet;
	}
	

}
