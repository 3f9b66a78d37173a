// Plain stand-in of the ad service: no ad can be shown here, so the reward is 0.
namespace UnityEngine.Advertisements
{
	public class AdManager
	{
		public static AdManager Instance { get; } = new AdManager();

		// The reward of a watched rewarded ad.
		public int GetReward() { return 0; }
	}
}
