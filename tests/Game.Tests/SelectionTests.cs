/*
 * Exercises the mission select scene: the card strip panned by mouse and touch, the colour change,
 * the reward video unlock, restore and the fight button. The chosen card snaps to x 0, and the
 * selection is logged, with "(locked)" for a card not yet unlocked. The reward test keeps its
 * prefs in a temporary file, so the unlock can be checked again after the scene restarts with the
 * same prefs.
 */
using System.IO;
using UnityEngine;
using Xunit;

public class SelectionTests
{
	static float X(string card) => Driver.Find(card).transform.position.x;

	static string Tex(string part) => Driver.Find(part).GetComponent<Renderer>().material.mainTexture.name;

	// A fast touch pan two cards' width to the left on the strip under the cards.
	static readonly string[] FastPan = { "touch 0 began 800 100", "frames 1", "touch 0 moved 736 100", "frames 1", "touch 0 moved 672 100", "frames 1", "touch 0 ended 672 100", "frames 3" };

	[Fact]
	public void SlowMousePanMovesByItsDeltaAndSnapsToTheNearestCard()
	{
		var log = Harness.Play("Select_Mission", "mouse 800 320 down", "frames 1", "mouse 600 320", "frames 1");
		// A 200-pixel drag to the left moves the cards by 200/64 world units.
		Assert.Equal(-200 / 64f, X("Card0"), 3);
		// After a 4-pixel move and a release, the strip settles by itself, and Card1, the nearest,
		// ends at x 0.
		Script.Run("mouse 596 320", "frames 1", "mouse 596 320 up", "wait 0.5");
		Assert.Equal(0, X("Card1"), 3);
		Assert.Contains("log selected Card1", log);
	}

	[Fact]
	public void FastTouchReleaseCoastsAndStopsOnACard()
	{
		var log = Harness.Play("Select_Mission", FastPan);
		// The 128-pixel flick already has Card0 past -2.5, and the coast carries the strip on to
		// Card2, which is still locked.
		Assert.True(X("Card0") < -2.5f);
		Script.Run("wait 2");
		Assert.Equal(0, X("Card2"), 3);
		Assert.Contains("log selected Card2 (locked)", log);
	}

	[Fact]
	public void ColourChangeCyclesFiveSetsWithItsSoundOncePer1point1Seconds()
	{
		var log = Harness.Play("Select_Mission", "click ChangeColorButton", "frames 5");
		// The bike dips 0.2 once for the change, however many frames the change is pending.
		Assert.Equal(2.8f, Driver.Find("Bike").transform.position.y, 3);
		Script.Run("wait 0.6");
		Assert.Equal(2, log.FindAll(l => l == "sound AudioController: ChangeBike").Count);
		Assert.Equal(new[] { "BikeColor1", "BikeColor1", "RiderColor1" }, new[] { Tex("Bike"), Tex("BackTyre"), Tex("RiderHead") });
		// A second click inside the 1.1-second cycle leaves the set unchanged; spaced clicks then
		// step through sets 2 to 5 and back to 1.
		Script.Run("click ChangeColorButton", "wait 0.6");
		Assert.Equal("BikeColor1", Tex("Bike"));
		foreach (int set in new[] { 2, 3, 4, 5, 1 })
		{
			Script.Run("click ChangeColorButton", "wait 1.1");
			Assert.Equal("BikeColor" + set, Tex("FrontTyre"));
			Assert.Equal("RiderColor" + set, Tex("RiderBody"));
		}
		Assert.Equal(12, log.FindAll(l => l == "sound AudioController: ChangeBike").Count);
	}

	[Fact]
	public void RewardVideoUnlocksTheRequestedWeaponForGoodAndASkippedOneNothing()
	{
		string prefs = Path.GetTempFileName();
		try
		{
			// The file is deleted so that the prefs start empty at that path.
			File.Delete(prefs);
			Script.Start("Select_Mission", prefs);
			var log = Driver.Log;
			Script.Run("click WatchVideo", "frames 1");
			// A video on a free card unlocks nothing, and its reward is not left for the fight's continue.
			Assert.Equal((false, JCBridge.RewardVideoStatus.NO_DATA), (PlayerPrefs.HasKey("Weapon-1"), JCBridge.rewardVideoStatus));
			Script.Run(FastPan);
			Script.Run("wait 2");
			// A skipped video gives no reward; the next full one unlocks Weapon-1 and selects
			// Card2.
			Script.Run("ads skip", "click WatchVideo", "frames 1");
			Assert.Contains("ads video closed before the reward", log);
			Assert.False(PlayerPrefs.HasKey("Weapon-1"));
			Script.Run("click WatchVideo", "frames 1");
			Assert.Equal(1, PlayerPrefs.GetInt("Weapon-1"));
			Assert.Contains("log selected Card2", log);
			// Restarting with the same prefs file shows that the unlock was kept.
			Script.Start("Select_Mission", prefs);
			Script.Run(FastPan);
			Script.Run("wait 2");
			Assert.Contains("log selected Card2", Driver.Log);
			Assert.DoesNotContain("log selected Card2 (locked)", Driver.Log);
		}
		finally { File.Delete(prefs); }
	}

	[Fact]
	public void RestoreShowsTheOverlay()
	{
		Harness.Play("Select_Mission", "click RestoreButton");
		Assert.True(Driver.Find("TransparentScreen").GetComponent<GUITexture>().enabled);
	}

	[Fact]
	public void FightButtonShowsLoadingAndOpensItsLevel()
	{
		var log = Harness.Play("Select_Mission");
		// The click shows the loading screen and text at once, and the next step loads
		// slope_level_2.
		Driver.Click(Driver.Find("FightButton"));
		Assert.True(Driver.Find("LoadingScreen").GetComponent<GUITexture>().enabled);
		Assert.Contains("text LoadingText: L o a d i n g . . . ", log);
		Driver.Step();
		Assert.Equal("scene slope_level_2", log.Find(l => l.StartsWith("scene ") && l != "scene Select_Mission"));
	}
}
