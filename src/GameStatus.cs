/// <summary>
/// Values of Monitor.gameStatus. Besides these, the code uses 0 (menu), 2 (counting down),
/// 3 (racing), 10, 21-24 (result panel) and 1000 (fight level), so the end states sit between 3 and 10,
/// outside the 1-3 range in which a crash is possible.
/// </summary>
public static class GameStatus
{
	public const int CountDown = 1;
	public const int Finish = 4;
	public const int GameOver = 5;
	public const int Completed = 6;
	public const int KnockedOut = 7;
}
