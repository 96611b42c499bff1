/// <summary>
/// Captions in the chosen language, set by the language buttons: Texts are level completed, time up,
/// game over and paused; TextsA are crashed and parked.
/// </summary>
public static class ConstantScript
{
	public static string[] Texts, TextsA;
}
