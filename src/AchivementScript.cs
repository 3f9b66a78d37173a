/*
 * On start, turns on Play Games debug logging, activates the platform and shows the achievements
 * screen after a successful sign-in.
 */
using UnityEngine;
using GooglePlayGames;

public class AchivementScript : MonoBehaviour {
	
	void Start () {

		PlayGamesPlatform.DebugLogEnabled = true;
		PlayGamesPlatform.Activate();
		Social.localUser.Authenticate((bool success) => { if (success) {
			Social.ShowAchievementsUI ();
		} });
	}

	void Update () {

	}
}
