/*
 * Holds game-wide settings and race state as static fields that every script reads and writes
 * without an instance. Because they are static, they keep their values across scene loads.
 */
using UnityEngine;



[System.Serializable]
public class Constant_Init : MonoBehaviour
{

	
	[System.NonSerialized]
	public static int lapCount = 1;
	[System.NonSerialized]
	public static int noOfLaps = 8;
	[System.NonSerialized]
	public static int playerPosition = 5;
	[System.NonSerialized]
	public static int noOfCars = 5;
	[System.NonSerialized]
	public static float playerDistanceCrossed;
	/// <summary>
	/// Has four slots, indexed 0 to 3.
	/// </summary>
	[System.NonSerialized]
	public static float[] cPlayerDistanceCrossed = new float[4];
	[System.NonSerialized]
	public static bool gamePaused;
	[System.NonSerialized]
	public static float inputxacceleration;
	[System.NonSerialized]
	public static float TotalTrackLength;
	[System.NonSerialized]
	public static int gameState = -1;
	[System.NonSerialized]
	public static int selectedColor = 3;
	[System.NonSerialized]
	public static int positiontrackerlength = 300;
	[System.NonSerialized]
	public static int noOfLevels = 8;
	[System.NonSerialized]
	public static int selectedLang;
	[System.NonSerialized]
	public static float inputYacceleration;

	[System.NonSerialized]
	public static int accelerationSign = -1;

	[System.NonSerialized]
	public static int maxNoOfLapCount = 6;
	[System.NonSerialized]
	public static bool IsTouchControls;

	[System.NonSerialized]
	public static bool SupportsTouchControls = true;
	[System.NonSerialized]
	public static int playerCarSpeed;
	[System.NonSerialized]
	public static int selectedCharacter;
	[System.NonSerialized]
	public static int SoundOffOn;
	[System.NonSerialized]
	public static int wayPointCount;
	[System.NonSerialized]
	public static float HorizontalKey;

	[System.NonSerialized]
	public static float SteerValue;
	/// <summary>
	/// Has seven entries, indexed 0 to 6. Reading a higher index throws IndexOutOfRangeException.
	/// </summary>
	[System.NonSerialized]
	public static int[] Level_Unlock_Kill_Count = new int[]{0,50000,75000,99000,0,0,0};
	[System.NonSerialized]
	public static int LevelSelection;
	/// <summary>
	/// ConstantStrings.setSystemLanguage writes this from the saved code, and ConstantStrings.Awake
	/// reads it. Values 0 to 7 select English, French, German, Dansk, Dutch, Italian, Spanish and
	/// Portuguese.
	/// </summary>
	[System.NonSerialized]
	public static int SelectLanguage;
}
