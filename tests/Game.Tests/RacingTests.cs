/*
 * Checks the results screen and the saved progress of level_1: winning, stars, best time, laps and
 * ranking. The first test plays a race through from the level select. The others use Finish to
 * start level_1 with Monitor and Constant_Init set so that the race ends in a chosen place, then
 * read PlayerPrefs and the results screen. Stars and Badge count an item as shown when its scale
 * is not zero.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class RacingTests
{
	static int Stars() => new[] { "Star1", "Star2", "Star3" }.Count(s => Driver.Find(s).transform.localScale != Vector3.zero);

	static bool Badge() => Driver.Find("BestTimeBadge").transform.localScale != Vector3.zero;

	/// <summary>
	/// This is the index of the last log line equal to line, or -1 if there is none; it is used to
	/// order events against the last scene load.
	/// </summary>
	static int Last(string line) => Driver.Log.LastIndexOf(line);

	static string Text(string name) => Driver.Find(name).GetComponent<UnityEngine.UI.Text>().text;

	[Fact]
	public void RaceFromTheLevelSelectIsWonThenARetryIsLostAndTheLevelSelectShowsTheResult()
	{
		// The click at 480, 320 on the area scene starts level_1 with one lap, and full throttle
		// with a tilt wins it within 24.1 seconds.
		var log = Harness.Play("AreaScene", "pref lapCount 1", "wait 0.5", "mouse 480 320 down", "frames 1", "mouse 480 320 up", "frames 2", "tilt 0.2", "axis Vertical 1", "wait 24.1");
		int at = log.IndexOf("scene level_1");
		// Each countdown picture and sound must come after the one before, because every search
		// starts past the previous match, beginning at the level_1 scene line.
		foreach (var l in new[] { "picture CountDown: One", "picture CountDown: Two", "sound MusicPlayer: Ting", "picture CountDown: Three", "sound MusicPlayer: Ting", "picture CountDown: Go", "sound MusicPlayer: Tong" })
			Assert.True((at = log.IndexOf(l, at + 1)) > 0, l);
		Assert.Contains(log, l => l.StartsWith("text SpeedText: 6") && l.Contains("Gear: 5/5"));
		Assert.Equal(("Winner", "1st Place", 3), (Text("Heading"), Text("Description"), Stars()));
		int best = PlayerPrefs.GetInt("bestTime_1");

		// Retry: a fresh race, held on the brake, finishes last.
		Script.Run("click RetryButton", "axis Vertical -1", "wait 30");
		Assert.Equal("You Lost", Text("Heading"));

		Script.Run("click HomeButton", "wait 3.5");
		// Back in the area scene, level_1's three-star picture is set after the scene loads, and
		// level_2 gets no Lock picture after it.
		Assert.True(Last("picture level_1: Stars3") > Last("scene AreaScene"));
		// Times are stored in hundredths of a second: 2000 × 100000 ticks is 20 s, shown as
		// "00:20:00".
		Assert.Equal("Best Time: " + new System.TimeSpan(best * 100000L).ToString(@"mm\:ss\:ff"), Text("level_1/ScoreLabel_1"));
		Assert.True(Last("picture level_2: Lock") < Last("scene AreaScene"));
	}

	/// <summary>A race (no countdown) finished in the given place, 20 s after it started.</summary>
	static void Finish(int place, int stars = 0, int best = 0)
	{
		Script.Start("level_1");
		PlayerPrefs.SetInt("stars_1", stars);
		PlayerPrefs.SetInt("bestTime_1", best);
		Monitor.gameStatus = 3;
		Monitor.timeTaken = -2000;
		Constant_Init.playerPosition = place;
		Constant_Init.gameState = 1;
		// The six-second wait lets the results screen appear.
		Script.Run("wait 6");
	}

	[Theory]
	[InlineData(2, 0, 2, "2nd Place")]
	[InlineData(3, 0, 1, "3rd Place")]
	[InlineData(3, 2, 2, "3rd Place")]
	public void StarsGoByPlaceAndAreNeverLowered(int place, int before, int saved, string text)
	{
		Finish(place, before);
		Assert.Equal(saved, PlayerPrefs.GetInt("stars_1"));
		// The stars shown are 4 minus the place, but the saved count keeps the larger value: third
		// place over 2 saved stars stays at 2. Any finish sets Mission-2 to 1.
		Assert.Equal(4 - place, Stars());
		Assert.Equal(text, Text("Description"));
		Assert.Equal(1, PlayerPrefs.GetInt("Mission-2"));
	}

	[Theory]
	[InlineData(0, true)]
	[InlineData(2500, true)]
	[InlineData(1500, false)]
	public void BestTimeOnlyImproves(int before, bool improved)
	{
		Finish(1, best: before);
		// The finish takes 2000 to 2010 hundredths, which replaces a saved 0 or a slower 2500 and
		// shows the badge, but not a faster 1500.
		Assert.InRange(Monitor.timeTaken, 2000, 2010);
		Assert.Equal(improved ? Monitor.timeTaken : before, PlayerPrefs.GetInt("bestTime_1"));
		Assert.Equal(improved, Badge());
	}

	[Fact]
	public void TheFinishComesAfterTheChosenLaps()
	{
		Harness.Play("level_1", "pref lapCount 2", "load level_1", "tilt 0.2", "wait 20");
		// With two laps, after 20 seconds the player is past one track length and still racing,
		// and within 11 more seconds has finished at no less than twice the length minus 18.
		Assert.True(Constant_Init.playerDistanceCrossed > Constant_Init.TotalTrackLength && Constant_Init.lapCount == 2 && Constant_Init.gameState == 0);
		Script.Run("wait 11");
		Assert.True(Constant_Init.playerDistanceCrossed >= 2 * Constant_Init.TotalTrackLength - 18 && Constant_Init.gameState == 1);
		// The player's marker climbs past the first lap's half of the 300 px bar to near its top.
		Assert.True(((RectTransform)Driver.Find("PlayerMarker").transform).anchoredPosition.y > 100);
	}

	[Fact]
	public void ThePlayerIsRankedByTheRidersBehindAndTheMarkersClimbByDistance()
	{
		Harness.Play("level_1", "frames 2");
		// The trackers are disabled so that the distances below stay as the test sets them.
		foreach (var t in Object.FindObjectsOfType<WaypointProgressTracker>()) t.enabled = false;
		Constant_Init.gameState = 0;
		Constant_Init.cPlayerDistanceCrossed = new float[] { 10, 50, 80, 50 };
		Constant_Init.playerDistanceCrossed = 50;
		Script.Run("frames 1");
		// At 50, only the rider at 10 is strictly behind and the player is 4th, since the riders
		// tied at 50 rank ahead. At 90, all four are behind and the player is 1st.
		Assert.Equal(4, Constant_Init.playerPosition);
		float Y(string marker) => ((RectTransform)Driver.Find(marker).transform).anchoredPosition.y;
		Assert.True(Y("Marker1") < Y("PlayerMarker") && Y("PlayerMarker") == Y("Marker2") && Y("PlayerMarker") < Y("Marker3"));
		Constant_Init.playerDistanceCrossed = 90;
		Script.Run("frames 1");
		Assert.Equal(1, Constant_Init.playerPosition);
	}
}
