using UnityEngine;

/// <summary>
/// Racing state shared by the racing scripts (the fight ones are in Constant_InitRF).
/// </summary>
public static class Constant_Init
{
	public static int gameState = -1;
	public static int playerPosition = 5;
	public static int SelectLanguage;
	public static int LevelSelection;
	/// <summary>
	/// Distance along the circuit of each of the four opponents, by carIndex.
	/// </summary>
	public static float[] cPlayerDistanceCrossed = new float[4];
	public static float playerDistanceCrossed;
	public static bool knockOut;
	public static int checkPointCount;
	public static int checkCount;
	public static int playerCarSpeed;
	public static string knockedOutCarName;
	public static float TotalTrackLength;
	public static int noOfCars = 5;
	public static int lapCount = 1;
	public static int noOfLaps = 1;
	public static bool gamePaused;

	/// <summary>
	/// Fresh values for a new race (statics outlive scene loads); the laps come from the lap setting.
	/// </summary>
	public static void resetRace()
	{
		gameState = -1;
		lapCount = 1;
		noOfLaps = PlayerPrefs.GetInt("lapCount", Monitor.lapCount);
		playerDistanceCrossed = 0;
		cPlayerDistanceCrossed = new float[4];
		playerCarSpeed = 0;
		knockOut = false;
		checkCount = checkPointCount = 0;
		gamePaused = false;
	}
}
