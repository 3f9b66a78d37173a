// Plain stand-in of the Play Games plugin's platform: passes the Social calls on to the client from PlayGamesClientFactory.
using System;
using GooglePlayGames.BasicApi;
using GooglePlayGames.OurUtils;
using UnityEngine;
using UnityEngine.SocialPlatforms;

namespace GooglePlayGames
{
    /// <summary>
    /// Holds only the calls the game uses, far fewer than the real platform has, and hands each one
    /// to the client.
    /// </summary>
    public class PlayGamesPlatform : ISocialPlatform
    {
        public static bool DebugLogEnabled = false;

        static PlayGamesPlatform sInstance;

        IPlayGamesClient mClient;
        readonly PlayGamesLocalUser mLocalUser;

        PlayGamesPlatform()
        {
            mLocalUser = new PlayGamesLocalUser(this);
        }

        public static PlayGamesPlatform Activate()
        {
            if (sInstance == null)
            {
                sInstance = new PlayGamesPlatform();
                Logger.d("Activating PlayGamesPlatform.");
            }
            Social.Active = sInstance;
            return sInstance;
        }

        public ILocalUser localUser
        {
            get { return mLocalUser; }
        }

        internal IPlayGamesClient Client
        {
            get
            {
                if (mClient == null)
                {
                    // The client always gets the default configuration, since no way to pass
                    // another is offered here, unlike the real platform's InitializeInstance.
                    mClient = PlayGamesClientFactory.GetPlatformPlayGamesClient(PlayGamesClientConfiguration.DefaultConfiguration);
                }
                return mClient;
            }
        }

        public void SignOut()
        {
            Client.SignOut();
        }

        public Achievement GetAchievement(string achId)
        {
            return Client.GetAchievement(achId);
        }

        public void IncrementAchievement(string achId, int steps, Action<bool> callback)
        {
            Client.IncrementAchievement(achId, steps, callback);
        }

        // Progress is a percentage of the achievement's steps; it never lowers what is reached.
        public void ReportProgress(string achievementID, double progress, Action<bool> callback)
        {
            Achievement ach = Client.GetAchievement(achievementID);
            if (ach == null)
            {
                callback(false);
                return;
            }
            int steps = (int)Math.Round(progress / 100 * ach.TotalSteps) - ach.CurrentSteps;
            if (steps > 0)
            {
                Client.IncrementAchievement(achievementID, steps, callback);
            }
            else
            {
                callback(true);
            }
        }

        public void ReportScore(long score, string board, Action<bool> callback)
        {
            Client.SubmitScore(board, score, callback);
        }

        public void ShowAchievementsUI()
        {
            Client.ShowAchievementsUI();
        }

        public void ShowLeaderboardUI()
        {
            Client.ShowLeaderboardUI();
        }
    }

    public class PlayGamesLocalUser : ILocalUser
    {
        readonly PlayGamesPlatform mPlatform;

        internal PlayGamesLocalUser(PlayGamesPlatform platform)
        {
            mPlatform = platform;
        }

        public void Authenticate(Action<bool> callback)
        {
            mPlatform.Client.Authenticate(callback);
        }

        public bool authenticated
        {
            get { return mPlatform.Client.IsAuthenticated(); }
        }

        public string userName
        {
            get { return mPlatform.Client.GetUserDisplayName(); }
        }
    }
}
