/*
 * Records in-app, leaderboard, achievement and interstitial requests in static fields; the static
 * methods only set these values, and nothing here acts on or clears them.
 */
using UnityEngine;

public class JCBridge : MonoBehaviour
{
    public static int inAppRequest;
    public static int inAppResponse;
	
	public static int lbNumber;
	public static int lbScore;
	public static bool lbLaunch;
	public static bool achLaunch;
	public static bool interstitialLaunch;
	
	void Awake()
	{
        // Clears all requests when the component wakes.
        inAppRequest = 0;
        inAppResponse = 0;
		lbNumber = 0;
		lbScore = 0;
		lbLaunch = false;
		achLaunch = false;
		interstitialLaunch = false;
	}
	
	public static void SubmitScore(int leaderboardSerialNumberInUltimateMobileSettings, int leaderboardScoreToBeSubmitted)
	{
		// A second call before these values are read overwrites the first submission.
		lbNumber = leaderboardSerialNumberInUltimateMobileSettings;
		lbScore = leaderboardScoreToBeSubmitted;
	}
	
	public static void LaunchLeaderboards()
	{
		lbLaunch = true;
	}
    
	public static void LaunchAchievements()
	{
		achLaunch = true;
	}
	
	public static void LaunchAdInterstitial()
	{
		interstitialLaunch = true;
	}
}
