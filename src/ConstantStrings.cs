using UnityEngine;

/// <summary>
/// Racing texts, in English. The language choice hands on to the fight texts (ConstantStringsRF and
/// its language classes), and the texts that ConstantStringsRF holds under the same names follow it;
/// the project holds no translation of the others.
/// </summary>
public static class ConstantStrings
{
	public static string selectLanguage = "Select  Language";
	public static string crashed = "C R A S H E D !";
	public static string ParkedSuccessfully = "Parked Successfully";
	public static string LevelCompleted = "Level Completed";
	public static string TimeUp = "Time's Up";
	public static string GameOver = "G a m e  O v e r";
	public static string Pause_String = "G a m e  P a u s e d";
	public static string TimeBonus = "+5 sec";
	public static string TIME_TAKEN = "Time Taken";
	public static string BEST_TIME = "Best Time";
	public static string PREVIOUS_BEST_TIME = "Previous Best Time";
	public static string LAP_COUNT = "Laps";
	public static string SelectArea = "Select Area";
	public static string LEVEL_LOCKED = "Level Locked";
	public static string COMPLETE_PREVIOUS = "Complete the previous level to unlock this one.";
	public static string STAGE_UNREVEALED = "Stage Unrevealed";
	public static string UNLOCK_PREVIOUS = "Unlock the levels before it first.";
	public static string HelpText_1 = "Press To Accelerate the Bike";
	public static string HelpText_2 = "Press To Brake";
	public static string HelpText_5 = "Aim : Finish In The Top Three.";
	public static string HelpText_6 = "Tilt Your Device To Steer Left And Right";

	public static void setLanguageStrings (int lang)
	{
		ConstantStringsRF.setLanguageStrings(lang);
		selectLanguage = ConstantStringsRF.selectLanguage;
		TimeUp = ConstantStringsRF.TimeUp;
		TimeBonus = ConstantStringsRF.TimeBonus;
		GameOver = ConstantStringsRF.GameOver;
		Pause_String = ConstantStringsRF.Pause_String;
		HelpText_1 = ConstantStringsRF.HelpText_1;
	}

	/// <summary>
	/// First launch: the language the fight strings pick from the system preference serves both modes.
	/// </summary>
	public static void setSystemLanguage ()
	{
		ConstantStringsRF.setSystemLanguage();
		Constant_Init.SelectLanguage = Constant_InitRF.SelectLanguage;
	}
}
