// Stand-in for the device side of JCBridge (ads, leaderboards, achievements and the in-app store,
// not rebuilt here): each frame it takes what JCBridge's flags ask, shows it once and clears it. It
// answers every in-app request -1, unpaid; only a test's own call may make it answer paid.
using UnityEngine;

public class JCBridgeDevice : MonoBehaviour
{
	internal static bool answerPaid;

	void Update()
	{
		if (JCBridge.inAppRequest >= 5 && JCBridge.inAppRequest <= 8)
		{
			JCBridge.inAppResponse = answerPaid ? JCBridge.inAppRequest : -1;
			Host.Show("in-app " + JCBridge.inAppRequest + " answered " + JCBridge.inAppResponse);
			JCBridge.inAppRequest = 0;
		}
		if (JCBridge.lbNumber != 0)
		{
			Host.Show("score " + JCBridge.lbScore + " submitted to board " + JCBridge.lbNumber);
			JCBridge.lbNumber = 0;
			JCBridge.lbScore = 0;
		}
		if (JCBridge.lbLaunch)
		{
			Host.Show("leaderboards");
			JCBridge.lbLaunch = false;
		}
		if (JCBridge.achLaunch)
		{
			Host.Show("achievements");
			JCBridge.achLaunch = false;
		}
		if (JCBridge.interstitialLaunch)
		{
			Host.Show("interstitial");
			JCBridge.interstitialLaunch = false;
		}
	}
}
