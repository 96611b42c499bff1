/*
 * Checks the splash and the main menu: the splash moves on after one second, each menu button
 * opens its scene and sets the game type, and the music and live objects stay single across
 * scenes. Tap is shared with other tests for buttons reached by touch.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class StartTests
{
	/// <summary>A finger down and up on a uGUI button at screen pixel (x, y).</summary>
	internal static string[] Tap(int x, int y) => new[] { $"touch 0 began {x} {y}", "frames 1", $"touch 0 ended {x} {y}", "frames 2" };

	[Fact]
	public void SplashLoadsTheMainMenuAfterOneSecond()
	{
		var log = Harness.Play("MainScreen", "wait 0.9");
		Assert.DoesNotContain("scene FirstScreen", log);
		Script.Run("wait 0.2");
		Assert.Contains("scene FirstScreen", log);
		Script.Run("click HelpButton", "wait 0.1", "click Back", "wait 0.1");
		// l[6..] drops the "scene " prefix.
		Assert.Equal(new[] { "MainScreen", "FirstScreen", "Help", "FirstScreen" }, log.Where(l => l.StartsWith("scene ")).Select(l => l[6..]));
		Assert.Single(Object.FindObjectsOfType<MusicPlayingScript>());
		// The menu's second music object destroys itself and leaves the live one as the delegate.
		Assert.Same(Object.FindObjectOfType(typeof(MusicPlayingScript)), MusicPlayingScript.@delegate);
		Assert.Single(Object.FindObjectsOfType<LiveScript>());
		Assert.Single(log, "sound MusicPlayer: MenuMusic");
	}

	[Theory]
	[InlineData("FightButton", 0, 0, "Select_Mission")]
	[InlineData("HelpButton", 0, 0, "Help")]
	[InlineData("LanguageButton", 0, 0, "Language")]
	[InlineData(null, 70, 590, "Language")]
	[InlineData(null, 300, 300, "AreaScene")]
	public void EachMenuButtonOpensItsScene(string button, int x, int y, string scene)
	{
		var log = Harness.Play("FirstScreen", "wait 0.1");
		// Named buttons are clicked; the others are tapped at their screen pixel.
		Script.Run(button != null ? new[] { "click " + button } : Tap(x, y));
		Assert.Equal("scene " + scene, log.Last(l => l.StartsWith("scene ")));
		// Only the fight button sets RoadFight; every other route leaves the type at racing.
		Assert.Equal(button == "FightButton" ? Monitor.GameType.RoadFight : Monitor.GameType.racing, Monitor.gameType);
		if (button != null && scene != "Language") Assert.Contains("text LoadingText: L o a d i n g . . . ", log);
	}
}
