// Plain stand-in of the Play Games plugin's logger: debug lines go to the engine's log while DebugLogEnabled is on.
using UnityEngine;

namespace GooglePlayGames.OurUtils
{
    public class Logger
    {
        public static void d(string msg)
        {
            if (PlayGamesPlatform.DebugLogEnabled)
            {
                Debug.Log("PlayGames: " + msg);
            }
        }
    }
}
