/// <summary>
/// Race HUD values (the clock, set by TimeScript) and the race result texts.
/// </summary>
public static class Constant_Strings
{
	public static int MINS, SECS, MONOSECS;
	public static string POSITION = "Position";
	public static string WINNER = "Winner";
	public static string FIRST_PLACE = "1st Place";
	public static string SECOND_PLACE = "2nd Place";
	public static string THIRD_PLACE = "3rd Place";
	public static string YOUWON = "You Won";
	public static string LOOSER = "You Lost";
	public static string TRY_NEXT_TIME = "Try Next Time";
}
