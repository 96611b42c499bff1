/*
 * Plays Road Fight levels with scripted triggers, clicks and tilts, and checks the fight rules:
 * kill targets, colour targets, stars earned from time, weapon slots and pause. C finds an object
 * and returns its component. Rivals reads the opponents' controllers from the player's rider. Hit
 * holds a rival beside a punch trigger, taps a hit button, waits and moves the rival away, which
 * is how a kill is made here. Cube n is the trigger of Rivals[n - 1], and FightCrashTests shares C
 * and Hit.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class FightTests
{
	internal static T C<T>(string o) => Driver.Find(o).GetComponent<T>();
	internal static AnimationControllerRF[] Rivals => C<AnimationPlayingRF>("PlayerCar/Rider").animationControllerScripts;

	// A rival alongside the punch (its side trigger), a tap on the hit button, the rival left behind.
	internal static void Hit(string punch, int cube, string button = "RightHitRF") =>
		Script.Run($"send {punch} OnTriggerStay Cube{cube}", $"click {button}", "wait 1", $"send {punch} OnTriggerExit Cube{cube}");

	[Fact]
	public void KillsReachTheTargetAndWinTheLevel()
	{
		var log = Harness.Play("RoadFight_3", "wait 0.5");
		Assert.Equal("Kill any 3 Opponents", C<Text>("ChallengeText").text);
		Assert.Equal("Level 3", C<Text>("LevelName").text);
		Script.Run("wait 1");
		// After 1.5 s the level is running, with state 0.
		Assert.Equal(0, Constant_InitRF.gameState);
		// Tilting the device leans the rider.
		Script.Run("tilt 0.4", "wait 0.5", "tilt 0");
		// A tilt of 0.4 held for half a second plays the rider's RIGHT lean more than 60 percent
		// through.
		Assert.True(C<Animation>("PlayerCar/Rider")["RIGHT"].normalizedTime > 0.6f);
		Assert.Equal("PlayerRider3", C<Renderer>("PlayerCar/Rider/RiderBody").material.mainTexture.name);
		// The rivals wear four different textures.
		Assert.Equal(4, Rivals.Select(r => r.oponentRenderer[0].material.mainTexture.name).Distinct().Count());
		Script.Run("send PunchRight OnTriggerStay Cube1", "frames 5");
		// A rival beside the punch trigger slows time to half.
		Assert.Equal(0.5f, Time.timeScale);
		Assert.True(C<GUITexture>("RightHitRF").pixelInset.width < 140);
		// A rival staying alongside keeps one flash going: the button pulses by a tenth at most.
		Script.Run(Enumerable.Repeat("send PunchRight OnTriggerStay Cube1", 20).ToArray());
		// 126 is 140 less a tenth. Twenty more reports keep the flash going without shrinking the
		// button further.
		Assert.True(C<GUITexture>("RightHitRF").pixelInset.width > 126);
		Script.Run("click RightHitRF", "wait 1", "send PunchRight OnTriggerExit Cube1");
		// The kill counts once the rival is left behind. Its bike stays active until the level
		// ends.
		Assert.Equal(1, AnimationPlayingRF.countDeadEnemy);
		Assert.True(Driver.Find("ComputerCar-1/Bike2").activeSelf);
		Assert.Contains(log, l => l == "anim Rider: Right_legKick" || l == "anim Rider: Right_handPunch");
		// The left punch is tapped on the HandTexture button.
		Hit("PunchLeft", 6, "HandTexture");
		Hit("PunchRight", 3);
		Script.Run("wait 2");
		// The third kill meets the target of 3. Two seconds later the level is won, 3 stars are
		// saved and level 4 is opened.
		Assert.Equal(3, PlayerPrefs.GetInt("RFstars_3"));
		Assert.True(PlayerPrefs.GetInt("RFbestTime_3") > 0);
		Assert.Equal(1, PlayerPrefs.GetInt("RFMission-4"));
		Assert.Equal("Level Completed.", C<Text>("Heading").text);
		Assert.NotEqual(Vector3.zero, Driver.Find("Star3").transform.localScale);
		Assert.False(Driver.Find("ComputerCar-1/Bike2").activeSelf);
		// The first rival's distance is behind the player's.
		Assert.True(Constant_InitRF.cPlayerDistanceCrossed[0] < Constant_InitRF.playerDistanceCrossed);
		Script.Run("click NextLevel", "frames 1");
		Assert.Equal("scene RoadFight_4", log.Last(l => l.StartsWith("scene")));
		// Next level loads RoadFight_4, and the bike start sound is the last one played.
		Assert.Equal("sound AudioController: BikeStart", log.Last(l => l.StartsWith("sound")));
	}

	[Fact]
	public void FirstLevelsShowTheHintAndAColourLevelEndsOnAWrongKill()
	{
		Harness.Play("RoadFight_2", "wait 1");
		Assert.True(C<GUITexture>("HelpHint").enabled);
		Assert.Equal(-1, Constant_InitRF.gameState);
		// The hint holds the state at -1 until it is removed, about 5 s in.
		Script.Run("wait 5.2");
		Assert.Null(Driver.Find("HelpHint"));
		Assert.Equal(0, Constant_InitRF.gameState);
		// targetColorOpponent counts from 1, in the order Red, Green, Yellow, Orange.
		string colour = new[] { "Red", "Green", "Yellow", "Orange" }[LevelManager.targetColorOpponent - 1];
		Assert.Equal("Kill 2 " + colour + " Color Opponent", C<Text>("ChallengeText").text);
		// Cube numbers start at 1 for Rivals[0]. This hits the first rival of the target colour.
		Hit("PunchRight", 1 + Array.FindIndex(Rivals, r => (int)r.colorName == LevelManager.targetColorOpponent));
		Assert.Equal(1, AnimationPlayingRF.countDeadEnemy);
		// Hitting a rival of another colour adds no kill and ends the level in state 2.
		Hit("PunchRight", 1 + Array.FindIndex(Rivals, r => (int)r.colorName != LevelManager.targetColorOpponent));
		Script.Run("wait 1");
		Assert.Equal(1, AnimationPlayingRF.countDeadEnemy);
		Assert.Equal(2, Constant_InitRF.gameState);
		Assert.Contains("text KeysLabel(Clone): \n\n\n\n\nYou killed Wrong Opponent", Driver.Log);
	}

	[Fact]
	public void StarsRiseWithTimeSavedPerKill()
	{
		Harness.Play("RoadFight_3", "wait 1");
		var lm = C<LevelManager>("LevelManager");
		foreach (var (secs, stars) in new[] { (25.5f, 2), (60.5f, 2), (54.5f, 2), (24.5f, 3) })
		{
			// Sets the start time so that now minus start, in hundredths, equals secs. For
			// example, 25.5 s is 2550.
			AnimationPlayingRF.timeTaken = Time.time * 100 - secs * 100;
			lm.StartCoroutine(lm.Win());
			Assert.Equal(stars, PlayerPrefs.GetInt("RFstars_3"));
		}
		// The best time kept is the fastest, 24.5 s or 2450 hundredths, with float rounding
		// allowed down to 2449.
		Assert.InRange(PlayerPrefs.GetInt("RFbestTime_3"), 2449, 2450);
		LevelManager.targetEnemyKill = 1;
		// With one kill as the target, the saved stars are cleared, so the value read is this
		// round's. 12.5 s gives 2 stars.
		PlayerPrefs.DeleteKey("RFstars_3");
		AnimationPlayingRF.timeTaken = Time.time * 100 - 1250;
		lm.StartCoroutine(lm.Win());
		Assert.Equal(2, PlayerPrefs.GetInt("RFstars_3"));
	}

	[Fact]
	public void SavedWeaponsFillTheAttackSlots()
	{
		// The scene is started first so the weapon prefs are set before the level loads and reads
		// them.
		Script.Start("RoadFight_3");
		PlayerPrefs.SetInt("Weapon-2", 1);
		PlayerPrefs.SetInt("Weapon-4", 1);
		Script.Run("load RoadFight_3");
		var a = C<AnimationPlayingRF>("PlayerCar/Rider");
		// Weapon-2 and Weapon-4 fill the first right-hand slots with RightWeapon3 and
		// RightWeapon5, names one higher than the pref number.
		Assert.Equal(new[] { "RightWeapon3", "RightWeapon5" }, a.RightWeapons.Take(2).Select(w => w.name));
		Assert.Equal("LeftWeapon5", a.LeftWeapons[1].name);
		Assert.Equal(5, a.setingRandom_No);
	}

	[Fact]
	public void PauseFreezesTheFightAndResumeRestoresIt()
	{
		// Paused 2 s in, time stops and the pause screen and its text show.
		Harness.Play("RoadFight_3", "wait 2", "click PauseButton");
		Assert.Equal(0, Time.timeScale);
		Assert.True(C<GUITexture>("PauseScreen").enabled && C<GUIText>("PauseText").enabled);
		// Main Menu is measured from x 0 and stands at 0.35 of the width, where the pause screen shows it.
		Assert.Equal(new Rect(296, -40, 80, 80), C<GUITexture>("MainMenuButton").pixelInset);
		var rival = Driver.Find("ComputerCar-2").transform.position;
		// A second passes and the tutorial is opened while paused, yet the rival has not moved.
		Script.Run("wait 1", "click Tutorial");
		Assert.Equal(rival, Driver.Find("ComputerCar-2").transform.position);
		Assert.True(AnimationPlayingRF.showThisAgain);
		// Resume restores timeScale 1 and hides all three pause pieces.
		Script.Run("click ResumeButton", "frames 2");
		Assert.Equal(1, Time.timeScale);
		Assert.False(C<GUITexture>("PauseScreen").enabled || C<GUIText>("PauseText").enabled || C<GUITexture>("ResumeButton").enabled);
		Script.Run("wait 0.5");
		Assert.NotEqual(rival, Driver.Find("ComputerCar-2").transform.position);
	}
}
