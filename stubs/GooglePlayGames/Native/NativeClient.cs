// Plain stand-in of the Play Games service on the phone: signs in the phone's account and keeps, for the run, the achievements' steps and the best score per leaderboard.
using System;
using System.Collections.Generic;
using GooglePlayGames.Android;
using GooglePlayGames.BasicApi;
using GooglePlayGames.OurUtils;
using UnityEngine;

namespace GooglePlayGames.Native
{
    public class NativeClient : IPlayGamesClient
    {
        // The game's achievements as its service is configured: five stepped by 25 up to 100, Invasion by 1 up to 4.
        static readonly Dictionary<string, int> sTotalSteps = new Dictionary<string, int>
        {
            { "<ACHIEVEMENT_ID_BASE>", 100 }, { "<ACHIEVEMENT_ID_FOG>", 100 }, { "<ACHIEVEMENT_ID_DARK>", 100 },
            { "<ACHIEVEMENT_ID_METEORITE>", 100 }, { "<ACHIEVEMENT_ID_CAMOUFLAGE>", 100 }, { "<ACHIEVEMENT_ID_INVASION>", 4 }
        };
        /// <summary>
        /// Steps and best scores live only in these static dictionaries, for the run of the
        /// program, and every client shares them; the real service keeps them on its servers.
        /// </summary>
        static readonly Dictionary<string, int> sSteps = new Dictionary<string, int>();
        static readonly Dictionary<string, long> sBestScores = new Dictionary<string, long>();

        readonly AndroidClient mAndroidClient;
        bool mAuthenticated;

        public NativeClient(PlayGamesClientConfiguration config, AndroidClient androidClient)
        {
            mAndroidClient = androidClient;
        }

        public void Authenticate(Action<bool> callback)
        {
            // Sign-in here always succeeds at once, with no service call, while the real client
            // can fail or be cancelled.
            mAuthenticated = true;
            Logger.d("Signed in as " + mAndroidClient.AccountName);
            callback(true);
        }

        public bool IsAuthenticated()
        {
            return mAuthenticated;
        }

        public void SignOut()
        {
            mAuthenticated = false;
            Logger.d("Signed out");
        }

        public string GetUserDisplayName()
        {
            return mAuthenticated ? mAndroidClient.AccountName : string.Empty;
        }

        public Achievement GetAchievement(string achId)
        {
            if (!mAuthenticated || !sTotalSteps.ContainsKey(achId))
            {
                return null;
            }
            int steps;
            sSteps.TryGetValue(achId, out steps);
            return new Achievement { CurrentSteps = steps, TotalSteps = sTotalSteps[achId], IsIncremental = true };
        }

        public void IncrementAchievement(string achId, int steps, Action<bool> callback)
        {
            Achievement ach = GetAchievement(achId);
            if (ach == null)
            {
                Logger.d("IncrementAchievement " + achId + " refused");
                callback(false);
                return;
            }
            sSteps[achId] = Math.Min(ach.CurrentSteps + steps, ach.TotalSteps);
            Logger.d("IncrementAchievement " + achId + " +" + steps + " -> " + sSteps[achId] + "/" + ach.TotalSteps);
            callback(true);
        }

        public void SubmitScore(string board, long score, Action<bool> callback)
        {
            if (!mAuthenticated)
            {
                callback(false);
                return;
            }
            long best;
            if (!sBestScores.TryGetValue(board, out best) || score > best)
            {
                sBestScores[board] = score;
            }
            Logger.d("SubmitScore " + board + " " + score + " -> best " + sBestScores[board]);
            callback(true);
        }

        public void ShowAchievementsUI()
        {
            // Writes each achievement's steps to the log instead of opening the service's
            // achievements screen.
            foreach (string achId in sTotalSteps.Keys)
            {
                Achievement ach = GetAchievement(achId);
                Debug.Log("Achievements UI: " + achId + " " + (ach == null ? "-" : ach.CurrentSteps + "/" + ach.TotalSteps));
            }
        }

        public void ShowLeaderboardUI()
        {
            Debug.Log("Leaderboard UI: " + sBestScores.Count + " boards");
            foreach (KeyValuePair<string, long> board in sBestScores)
            {
                Debug.Log("Leaderboard UI: " + board.Key + " " + board.Value);
            }
        }
    }
}
