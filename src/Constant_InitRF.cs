/*
 * Keeps game-wide settings and race state as public static fields with no methods of its own, so
 * any script can read or write them by class name. Being static, the values last for the whole
 * process rather than for one scene.
 */
using System;
using UnityEngine;

[Serializable]
public class Constant_InitRF : MonoBehaviour
{
    /// <summary>
    /// Has four entries, indexes 0 to 3; playerDistanceCrossed below is a separate single value.
    /// </summary>
    [NonSerialized] public static float[] cPlayerDistanceCrossed = new float[4];

    [NonSerialized] public static int lapCount = 1;

    [NonSerialized] public static int noOfLaps = 8;

    [NonSerialized] public static float playerDistanceCrossed;

    [NonSerialized] public static int playerPosition = 5;

    [NonSerialized] public static int noOfCars = 5;

    [NonSerialized] public static int gameState = -1;

    [NonSerialized] public static bool gamePaused;

    [NonSerialized] public static int selectedColor = 3;

    [NonSerialized] public static float inputxacceleration = 0.0f;

    [NonSerialized] public static float TotalTrackLength;

    [NonSerialized] public static int selectedLang;

    [NonSerialized] public static int positiontrackerlength = 300;

    [NonSerialized] public static float inputYacceleration = 0.0f;

    [NonSerialized] public static int noOfLevels = 8;

    [NonSerialized] public static int maxNoOfLapCount = 6;

    [NonSerialized] public static int accelerationSign = -1;

    /// <summary>
    /// Has seven entries, so readers must stay within indexes 0 to 6.
    /// </summary>
    [NonSerialized]
    public static int[] Level_Unlock_Kill_Count = new[] { 0, 50000, 75000, 99000, 0, 0, 0 };

    [NonSerialized] public static bool SupportsTouchControls = true;

    [NonSerialized] public static bool IsTouchControls;

    [NonSerialized] public static int playerCarSpeed;

    [NonSerialized] public static int selectedCharacter;

    [NonSerialized] public static int SoundOffOn;

    [NonSerialized] public static int wayPointCount;

    [NonSerialized] public static float HorizontalKey;

    [NonSerialized] public static float SteerValue = 0;

    [NonSerialized] public static int LevelSelection = 0;

    /// <summary>
    /// Language index 0 to 7, written by ConstantStringsRF.setSystemLanguage and matching the
    /// branches of ConstantStringsRF.setLanguageStrings; it is distinct from selectedLang above.
    /// </summary>
    [NonSerialized] public static int SelectLanguage = 0;
}
