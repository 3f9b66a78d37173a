// Plain stand-in of the Play Games plugin's basic types: the client interface, an achievement's state, the configuration and the editor's client.
using System;
using GooglePlayGames.OurUtils;

namespace GooglePlayGames.BasicApi
{
    public interface IPlayGamesClient
    {
        void Authenticate(Action<bool> callback);
        bool IsAuthenticated();
        void SignOut();
        string GetUserDisplayName();
        Achievement GetAchievement(string achId);
        void IncrementAchievement(string achId, int steps, Action<bool> callback);
        void SubmitScore(string board, long score, Action<bool> callback);
        void ShowAchievementsUI();
        void ShowLeaderboardUI();
    }

    public class Achievement
    {
        public int CurrentSteps;
        public int TotalSteps;
        public bool IsIncremental;
    }

    public struct PlayGamesClientConfiguration
    {
        public static readonly PlayGamesClientConfiguration DefaultConfiguration = new PlayGamesClientConfiguration();
    }

    // The editor has no Play Games: nobody can sign in and nothing is kept.
    public class DummyClient : IPlayGamesClient
    {
        public void Authenticate(Action<bool> callback)
        {
            Logger.d("Received method call on DummyClient - using stub implementation.");
            callback(false);
        }

        public bool IsAuthenticated()
        {
            return false;
        }

        public void SignOut()
        {
        }

        public string GetUserDisplayName()
        {
            return string.Empty;
        }

        public Achievement GetAchievement(string achId)
        {
            return null;
        }

        public void IncrementAchievement(string achId, int steps, Action<bool> callback)
        {
            callback(false);
        }

        public void SubmitScore(string board, long score, Action<bool> callback)
        {
            callback(false);
        }

        public void ShowAchievementsUI()
        {
        }

        public void ShowLeaderboardUI()
        {
        }
    }
}

namespace GooglePlayGames.BasicApi.Quests
{
    // Plain stand-in: the quests client, which the game does not use.
    public interface IQuestsClient
    {
    }
}

namespace GooglePlayGames.BasicApi.SavedGame
{
    // Plain stand-in: the saved games client, which the game does not use.
    public interface ISavedGameClient
    {
    }
}
