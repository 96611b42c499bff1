/*
 * Drives the level-select carousel scenes with scripted mouse, touch, wait and click lines, then
 * checks card labels, pictures, the strip's position, alert texts and the last scene logged. Tap
 * and Drag build mouse sequences on the 960 by 640 screen, so x 480 is the centre card and x 900
 * or 60 is near an edge. Saved and Load turn preference pairs into pref lines that run before a
 * load, so the scene starts from those values. Progress is read from the LevelStrip's world x and
 * from the last "scene" entry in the log.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class AreaTests
{
	/// <summary>
	/// Each of the press and the release gets a frame of its own. The default y of 320 is half the
	/// 640-high screen.
	/// </summary>
	static string[] Tap(int x, int y = 320) => new[] { $"mouse {x} {y} down", "frames 1", $"mouse {x} {y} up", "frames 1" };
	/// <summary>
	/// Only the first point carries "down", and the release comes at the last point. There is one
	/// frame per point, so Drag(300, 330, 360) moves 60 units right and lets go at 360.
	/// </summary>
	static string[] Drag(params int[] xs) => xs.SelectMany((x, i) => new[] { $"mouse {x} 320" + (i == 0 ? " down" : ""), "frames 1" }).Append($"mouse {xs[^1]} 320 up").ToArray();
	/// <summary>
	/// This is 0 with the first card centred and grows more negative as later cards come to the
	/// centre.
	/// </summary>
	static float X => Driver.Find("LevelStrip").transform.position.x;
	static string Label(string card, int n) => Driver.Find($"{card}/ScoreLabel_{n}").GetComponent<Text>().text;
	static string Picture(string card) => Driver.Find($"{card}/{card}").GetComponent<RawImage>().texture.name;
	/// <summary>
	/// The AreaScene load comes after every pref line, so the carousel starts from the saved
	/// values.
	/// </summary>
	static string[] Saved(params string[] prefs) => prefs.Select(p => "pref " + p).Append("load AreaScene").ToArray();

	/// <summary>
	/// Works like Saved, but the caller chooses both the scene to load and the scene given first to
	/// Harness.Play.
	/// </summary>
	static void Load(string scene, string from = "MainScreen", params string[] prefs) => Harness.Play(from, prefs.Select(p => "pref " + p).Append("load " + scene).ToArray());

	[Fact]
	public void RacingCarouselShowsASavedGamePagesAndOpensALevel()
	{
		// Levels 1 to 4 are open, levels 1 to 3 have stars and a best time, and level 3 is the
		// last one played.
		var log = Harness.Play("MainScreen", Saved("Mission-1 1", "Mission-2 1", "Mission-3 1", "Mission-4 1", "stars_1 3", "stars_2 2", "stars_3 1",
			"bestTime_1 7545", "bestTime_2 12345", "bestTime_3 6007", "lastLevelPlayedRacing 3"));
		Assert.Equal("Racing Mode", Driver.Find("SelectLevelLabel").GetComponent<Text>().text);
		// Best times are hundredths of a second. 7545 is 75.45 s, shown as 01:15:45, and 6007 is
		// 60.07 s, shown as 01:00:07. The open level 4 with no time shows zeros, and level 5 is
		// locked.
		Assert.Equal(new[] { "Best Time: 01:15:45", "Best Time: 02:03:45", "Best Time: 01:00:07", "Best Time: 00:00:00", "Locked." }, Enumerable.Range(1, 5).Select(n => Label("level_" + n, n)));
		Assert.Equal(new[] { "Stars3", "Stars2", "Stars1", "Stars0", "Lock" }, Enumerable.Range(1, 5).Select(n => Picture("level_" + n)));
		// Two right-edge taps page the strip along. The centre tap that follows raises the alert
		// rather than loading a scene.
		Script.Run(Tap(900).Append("wait 0.5").Concat(Tap(900)).Append("wait 0.5").Concat(Tap(480)).ToArray());
		Assert.True(Driver.Find("AlertBox").activeSelf);
		// An X above 0, read five frames after the last release, means the strip was dragged past
		// its first card. The wait below lets it settle before the centre tap loads level_1.
		Script.Run(Tap(900).Concat(Drag(300, 330, 360)).Append("wait 2").Concat(Drag(200, 400, 600, 800)).Append("frames 5").ToArray());
		Assert.True(X > 0);
		Script.Run("wait 2");
		var loading = Driver.Find("Loading");
		Script.Run(Tap(480));
		Assert.True(loading.activeSelf);
		Assert.Equal("scene level_1", log.Last(l => l.StartsWith("scene ")));
	}

	[Fact]
	public void FirstRunFromTheClassicButtonAfterTheFightButtonOpensRacingModeWithLevelOneOfBothModes()
	{
		// After FightButton, FirstScreen is loaded again. A touch begun and ended at (300, 300)
		// then leads to racing mode, as the label check shows.
		var log = Harness.Play("FirstScreen", "wait 0.1", "click FightButton", "load FirstScreen", "touch 0 began 300 300", "frames 1", "touch 0 ended 300 300", "frames 2");
		Assert.Equal("Racing Mode", Driver.Find("SelectLevelLabel").GetComponent<Text>().text);
		Assert.Equal(30, Driver.Find("LevelStrip").transform.childCount);
		// Only level 1 of racing (Mission-1) and of fight (RFMission-1) is opened, and nothing
		// past it.
		Assert.Equal(new[] { 1, 1, 0, 0 }, new[] { "Mission-1", "RFMission-1", "Mission-2", "RFMission-2" }.Select(k => PlayerPrefs.GetInt(k)));
		Assert.Equal(new[] { "Best Time: 00:00:00", "Locked." }, new[] { Label("level_1", 1), Label("level_2", 2) });
		Script.Run(Tap(480));
		Assert.Equal("scene level_1", log.Last(l => l.StartsWith("scene ")));
	}

	[Fact]
	public void RacingCarouselWithVideoButtonsUnlocksACardByRewardVideo()
	{
		Load("AreaScene1");
		Assert.False(Driver.Find("Level_1/WatchVideo(Clone)").activeSelf);
		Assert.True(Driver.Find("Level_3/WatchVideo(Clone)").activeSelf);
		Assert.Equal("Locked.", Label("Level_3", 3));
		// One frame after the click, the rewarded video is logged and Mission-3 is saved as open.
		// The card then shows an open level with no stars, and its video button hides.
		Script.Run("click Level_3/WatchVideo(Clone)", "frames 1");
		Assert.Contains("ads video rewarded", Driver.Log);
		Assert.Equal(1, PlayerPrefs.GetInt("Mission-3"));
		Assert.False(Driver.Find("Level_3/WatchVideo(Clone)").activeSelf);
		Assert.Equal(("Best Time: 00:00:00", "Stars0"), (Label("Level_3", 3), Picture("Level_3")));
		// Starting from level 1, two right-edge taps reach the now open level 3, and the centre
		// tap loads it.
		Script.Run(Tap(900).Append("wait 0.5").Concat(Tap(900)).Append("wait 0.5").Concat(Tap(480)).ToArray());
		Assert.Equal("scene level_3", Driver.Log.Last(l => l.StartsWith("scene ")));
	}

	[Fact]
	public void FightCarouselSnapsEveryThirtyFivePercentAndOpensRoadFight()
	{
		Load("AreaScene22", "FirstScreen");
		Assert.Equal("Fight Mode", Driver.Find("SelectLevelLabel").GetComponent<Text>().text);
		// Just after loading, the strip is still off to the right. A second later it has slid to
		// 0.
		Assert.True(X > 400);
		Script.Run("wait 1");
		Assert.Equal(0, X);
		Script.Run(Drag(600, 570).Append("wait 2").ToArray());
		// Fight cards are 0.35 of the 960 screen, so they are 336 apart. This 30-unit drag left
		// settles three cards on, at -1008.
		Assert.Equal(-3 * 336, X);
		Script.Run(Tap(480));
		Assert.Equal("Stage Unrevealed", Driver.Find("AlertHeading").GetComponent<Text>().text);
		// After a right-edge tap, a 300-unit drag right brings the strip back to 0, card 1.
		Script.Run(Tap(900).Concat(Drag(300, 400, 500, 600)).Append("wait 2").ToArray());
		Assert.Equal(0, X);
		Script.Run(Tap(480));
		Assert.Contains("sound MusicPlayer: ButtonClick", Driver.Log);
		// RFSelectedLevel holds the fight level being opened, 1 here.
		Assert.Equal(1, PlayerPrefs.GetInt("RFSelectedLevel"));
		Assert.Equal("scene RoadFight_1", Driver.Log.Last(l => l.StartsWith("scene ")));
	}

	[Theory]
	[InlineData("AreaScene")]
	[InlineData("AreaScene1")]
	[InlineData("AreaScene22")]
	public void ASwipeOverTheCentredOpenCardIsNoTap(string scene)
	{
		Load(scene, "FirstScreen");
		// The press at y 250 and the release at y 400 make a 150-unit vertical swipe over the
		// centre card. The scene must stay loaded, so the swipe is not taken as a tap.
		Script.Run("wait 1", "mouse 480 250 down", "frames 1", "mouse 480 400", "frames 1", "mouse 480 400 up", "frames 1");
		Assert.Equal("scene " + scene, Driver.Log.Last(l => l.StartsWith("scene ")));
	}

	[Theory]
	[InlineData(600099, "100:00:99")]
	public void BestTimeIsHundredthsShownAsMinutesSecondsHundredths(int saved, string shown)
	{
		// 600099 hundredths is 6000.99 s, that is 100 minutes, 0 seconds and 99 hundredths. The
		// minutes are not cut to two digits.
		Harness.Play("MainScreen", Saved("Mission-1 1", "bestTime_1 " + saved));
		Assert.Equal("Best Time: " + shown, Label("level_1", 1));
	}

	[Theory]
	[InlineData("AreaScene", 3, "Level Locked", "Complete the previous level to unlock this one.")]
	[InlineData("AreaScene", 4, "Stage Unrevealed", "Unlock the levels before it first.")]
	[InlineData("AreaScene1", 2, "", "")]
	public void LockedCardAlertDependsOnItsDistanceFromTheLastOpenLevel(string scene, int level, string heading, string text)
	{
		// Only level 1 is open. Level 3 is the next one after it, level 4 is further on, and in
		// AreaScene1 level 2 raises no alert at all.
		Load(scene, "MainScreen", "Mission-1 1", "SelectedLevel " + level, "lastLevelPlayedRacing " + level);
		// Racing cards are 480 apart, half the screen, so level 4 opens at -1440.
		Assert.Equal(-480 * (level - 1), X);
		Script.Run(Tap(480));
		Assert.Equal(heading != "", Driver.Find("AlertBox").activeSelf);
		Assert.Equal((heading, text), (Driver.Find("AlertHeading").GetComponent<Text>().text, Driver.Find("AlertDescription").GetComponent<Text>().text));
		Assert.Equal("scene " + scene, Driver.Log.Last(l => l.StartsWith("scene ")));
	}
}
