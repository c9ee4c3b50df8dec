/*
 * Shares Facebook session flags, player profile data and leaderboard arrays through static fields
 * that any script can read or set.
 */
using UnityEngine;

public class FacebookInterface : MonoBehaviour
{
	
	public static bool loginRequest;
	public static bool logoutRequest;
	public static bool friendInviteRequest;
	public static bool isInitialized;
	public static bool isLoggedIn;
	public static bool isDataLoaded;
	
	public static string playerName;
	public static int playerScore;
	public static Texture playerPhoto;
	public static int playerScoreBackUp;
	
	public static int isPlaying;
	
	public static int[] scores;
	public static string[] names;
	public static Texture[] photos;
	
	public static bool shouldUpadteScores;
	
	// Use this for initialization
	void Start ()
	{
		// Runs on each instance's Start, so score state starts over while the login and data flags
		// keep their values.
		playerScore = 0;
		isPlaying = 0;
		shouldUpadteScores = false;
	}
}
