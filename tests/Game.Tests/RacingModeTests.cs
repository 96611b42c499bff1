/*
 * Drives scripted race levels and checks each mode's rules: knock-out, one-on-one, time trial,
 * pickups, hurdles, wall crashes, rear view and self-righting. Each test starts a level with Race
 * or Harness.Play. These return the log list that later Script.Run calls keep appending to, so an
 * assertion on it after a further wait sees the new lines. Send fakes triggers and collisions.
 * Results are then read from static fields such as Constant_Init.gameState and Monitor, and from
 * components found by path with Driver.Find.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class RacingModeTests
{
	/// <summary>
	/// These are the player's bike paths in the ATV and dirt-bike levels; collider paths are built
	/// by appending to them.
	/// </summary>
	const string Atv = "ATV/PlayerCar", Dirt = "DirtBike/PlayerCar";

	static string Text(string name) => Driver.Find(name).GetComponent<Text>().text;

	static T Get<T>(string name) => Driver.Find(name).GetComponent<T>();

	/// <summary>The level after GO, ridden with a steady tilt (or none).</summary>
	static System.Collections.Generic.List<string> Race(int level, float tilt = 0.2f) => Harness.Play("level_" + level, "tilt " + tilt, "wait 5.1");

	/// <summary>
	/// Builds one "send" command per rider and runs them all in a single Script.Run; e.g.
	/// Send("OnTriggerEnter", "End", "A", "B") runs "send A OnTriggerEnter End" and then "send B
	/// OnTriggerEnter End".
	/// </summary>
	static void Send(string message, string other, params string[] riders) => Script.Run(riders.Select(r => $"send {r} {message} {other}").ToArray());

	[Fact]
	public void KnockOutDropsTheLastRiderAtEachCheckpointAndAKnockedOutPlayerLoses()
	{
		Race(3);
		// Three opponents and the player enter checkpoint 1 first, so ComputerCar-4, arriving
		// last, is the one dropped: it is destroyed and the counter reads 1 of 3.
		Send("OnTriggerEnter", "Checkpoint1/CheckPoint", "ComputerCar-1", "ComputerCar-2", "ComputerCar-3", Atv + "/PlayerCollider");
		Send("OnTriggerEnter", "Checkpoint1/PlayerReachedThisCheckPoint", "ComputerCar-4");
		Assert.Null(GameObject.Find("ComputerCar-4"));
		Assert.Equal("Opponent 4 Knocked Out", Text("KnockOutPopup"));
		Assert.Equal("knock Out : 1/3", Text("KnockOutText"));
		Send("OnTriggerEnter", "Checkpoint1/CheckPointEnd", "ComputerCar-1", "ComputerCar-2", "ComputerCar-3", Atv + "/PlayerCollider");
		Script.Run("wait 1.1");
		// After the popup's wait, only the three opponents reach checkpoint 2, which leaves the
		// player last there.
		Send("OnTriggerEnter", "Checkpoint2/CheckPoint", "ComputerCar-1", "ComputerCar-2", "ComputerCar-3");
		Assert.Equal("You Are Knocked Out", Text("KnockOutPopup"));
		Script.Run("wait 4");
		Assert.True(Constant_Init.gameState == 23 && Text("Heading") == "You Lost");
	}

	[Theory]
	[InlineData(false, 1, "You Won")]
	[InlineData(true, 2, "You Lost")]
	public void OneOnOneEndsAtTheEndTriggerWonByWhoeverReachesItFirst(bool rivalFirst, int state, string heading)
	{
		Race(2);
		Script.Run("wait 4");
		// With rivalFirst, the rival's FallCollider reaches the end trigger before the player's
		// collider does.
		if (rivalFirst) Send("OnTriggerStay", "End", "ComputerCar-1/FallCollider");
		Send("OnTriggerStay", "End", Dirt + "/PlayerCollider");
		Script.Run("wait 1");
		// A second later the bike has stopped and the position text ends in " / 2" for the two
		// riders; state is 1 for a win and 2 for a loss.
		Assert.True(Constant_Init.gameState == state && Get<CarController>(Dirt).CurrentSpeed <= 0 && Text("PositionText").EndsWith(" / 2"));
		Script.Run("wait 4");
		// Only a win saves the Mission-3 key.
		Assert.Equal((heading, !rivalFirst), (Text("Heading"), PlayerPrefs.HasKey("Mission-3")));
	}

	[Fact]
	public void TimeTrialCountsDownATimePickupAddsFiveSecondsAndTimeUpLoses()
	{
		// Tilt 0 rides level 5, the time trial, without steering; two seconds later the clock text
		// is logged.
		var log = Race(5, 0);
		Script.Run("wait 2");
		Assert.Contains("text TimeText: Time : 1 : 0 : 50", log);
		var clock = Get<TimeScript>("TimeLabel");
		int sec = clock.sec;
		// The pickup adds 5 to the clock's seconds at once and shows a "+5 sec" popup.
		Send("OnTriggerEnter", "TimeBonus1", Atv + "/PlayerCollider");
		Assert.Equal(sec + 5, clock.sec);
		var popup = clock.label11.self.guiText;
		Assert.Equal("+5 sec", popup.text);
		var (y, a) = (popup.pixelOffset.y, popup.color.a);
		// Over 10 frames the popup rises and fades, and it is switched off within 2 more seconds.
		Script.Run("frames 10");
		Assert.True(popup.pixelOffset.y > y && popup.color.a < a);
		Script.Run("wait 2");
		Assert.False(popup.gameObject.activeSelf);
		Script.Run("wait 33");
		Assert.True(log.Contains("log TimeUp") && Text("Heading") == "You Lost");
	}

	[Fact]
	public void AClockStartingWithNoWholeMinuteRunsOut()
	{
		var log = Race(5, 0);
		// With min set to 0, only the remaining seconds are left, so TimeUp is logged within 4
		// seconds.
		Get<TimeScript>("TimeLabel").min = 0;
		Script.Run("wait 4");
		Assert.Contains("log TimeUp", log);
	}

	[Fact]
	public void ASpeedPickupRaisesTheTopSpeedForEightSeconds()
	{
		Race(4);
		var car = Get<CarController>(Dirt);
		Send("OnTriggerEnter", "SpeedBoost1", Dirt + "/PlayerCollider");
		Script.Run("wait 2");
		// Within 2 seconds the pickup is gone, maxSpeed has gone from 30 to 35, and the bike runs
		// above 34.
		Assert.True(car.maxSpeed == 35 && car.CurrentSpeed > 34 && GameObject.Find("SpeedBoost1") == null);
		// 2 + 6.1 = 8.1 seconds after the pickup, the boost has ended and maxSpeed is back at 30.
		Script.Run("wait 6.1");
		Assert.Equal(30, car.maxSpeed);
	}

	[Fact]
	public void AHurdleCrashesTheRiderUnlessHeJumpsWhenAllowed()
	{
		Race(6);
		Assert.True(Driver.Find("JumpButton").activeSelf);
		// Holding Jump for two frames sets jumpFlag, so the first hurdle is passed without a hit.
		Script.Run("wait 4", "button Jump down", "frames 2", "button Jump up");
		Assert.True(PlayerJump.jumpFlag);
		Send("OnTriggerEnter", "Hurdle1", Dirt + "/PlayerCollider");
		Assert.False(Get<HitWalls>(Dirt).got_hit);
		Script.Run("wait 1");
		// A second later the jump is over, and the second hurdle crashes the rider and sets state
		// -200.
		Send("OnTriggerEnter", "Hurdle2", Dirt + "/PlayerCollider");
		Assert.True(Get<HitWalls>(Dirt).got_hit && Constant_Init.gameState == -200);
	}

	[Theory]
	[InlineData(1)]
	[InlineData(2)]
	public void AWallCrashIsRespawnedOnTheRouteAndTheRaceGoesOn(int effects)
	{
		// The effects pref is set before level_1 is loaded again so that the level reads it; only
		// effects 1 plays the crash sound.
		var log = Harness.Play("level_1", "pref effects " + effects, "load level_1", "tilt 0.2", "wait 9");
		Send("OnCollisionEnter", "SideWall", Atv);
		Assert.Equal(effects == 1, log.Contains("sound PlayerCar: Crash"));
		var tracker = Get<WaypointProgressTracker>(Atv);
		Script.Run("wait 1.1");
		Assert.True(Driver.Find("Door").activeSelf);
		// The respawn point is the route point 5 units behind the distance covered; the bike is
		// put within 1 unit of it while the door is up, and the door drops with state 0 half a
		// second later.
		var back = tracker.circuit.GetRoutePoint(Constant_Init.playerDistanceCrossed - 5).position;
		Script.Run("wait 1");
		Assert.True(Vector3.Distance(back, tracker.transform.position) < 1);
		Script.Run("wait 0.5");
		Assert.True(!Driver.Find("Door").activeSelf && Constant_Init.gameState == 0);
		Script.Run("wait 13");
		Assert.True(Monitor.gameStatus > 3);
	}

	[Fact]
	public void ARiderCrashingIntoAWallFallsAndRespawnsOnceOffScreen()
	{
		Race(1);
		Send("OnCollisionEnter", "SideWall", "ComputerCar-2", "ComputerCar-2");
		var car = Get<CarController>("ComputerCar-2");
		Assert.True(car.got_hit && Driver.Find("ComputerCar-2/Ragdoll").activeSelf);
		// The fallen rider bouncing into the wall again is one crash.
		Assert.Equal(1, Monitor.currentEnemiesCrashCount);
		Script.Run("wait 1");
		// The fallen rider is respawned only once its body is off screen: one frame after the
		// renderer reports invisible, the hit and the ragdoll are cleared and the bike stands at
		// height 5.
		Get<Renderer>("ComputerCar-2/Body").isVisible = false;
		Script.Run("frames 1");
		Assert.False(car.got_hit || Driver.Find("ComputerCar-2/Ragdoll").activeSelf);
		Assert.Equal(5, car.transform.position.y);
	}

	[Fact]
	public void RearViewGatesParticlesWayPointAndWheelsFollowTheRace()
	{
		Race(1);
		var cam = Driver.Find("MainCamera").transform;
		Script.Run("send RearView OnMouseDrag");
		// Dragging the rear-view button moves the camera to a positive local z, and releasing it
		// brings it back to a negative one.
		Assert.True(CameraControl.backCam && cam.localPosition.z > 0);
		Script.Run("send RearView OnMouseUp");
		Assert.True(cam.localPosition.z < 0);
		Assert.Equal(Driver.Find("particle_left_spwanpoint").transform.position, Monitor.particlePosition_l);
		Script.Run("wait 1");
		Assert.Equal(3, Object.FindObjectsOfType<ParticleSystem>().Count(p => p.name == "ParticleEffect(Clone)"));
		// Staying in and then leaving the waypoint wall sets OnWay, which is cleared again within
		// 8 seconds.
		Script.Run($"send {Atv} OnTriggerStay WayPointWall", $"send {Atv} OnTriggerExit WayPointWall");
		Assert.True(HitWayPoint.OnWay);
		Script.Run("wait 8");
		Assert.False(HitWayPoint.OnWay);
		Assert.True(Driver.Find("FinishGate").activeSelf && !Driver.Find("StartGate").activeSelf);
		Transform T(string n) => Driver.Find(Atv + "/" + n).transform;
		// The mudguard rides 0.4 above the front tyre and turns with the steer angle, while the
		// fork keeps a fixed local position.
		Assert.True(Vector3.Distance(T("Mudguard").position - T("FrontWheel/FrontWheelTyre").position, new Vector3(0, 0.4f, 0)) < 0.01f);
		Assert.True(Quaternion.Angle(T("Mudguard").localRotation, Quaternion.Euler(0, Get<CarController>(Atv).CurrentSteerAngle, 0)) < 0.1f);
		Assert.Equal(new Vector3(0, 0.9f, 0.7f), T("Fork").localPosition);
	}

	[Fact]
	public void ABikeLyingStillUpsideDownIsRightedAfterThreeSeconds()
	{
		// Two frames let the level start before the bike is rolled 180 degrees onto its back.
		Harness.Play("level_1", "frames 2");
		var bike = Driver.Find(Atv).transform;
		bike.rotation = Quaternion.Euler(0, 0, 180);
		// The bike stays upside down at 2.9 seconds and by 3.1 seconds is upright and lifted above
		// 0.9.
		Script.Run("wait 2.9");
		Assert.True(bike.up.y < 0);
		Script.Run("wait 0.2");
		Assert.True(bike.up.y > 0.99f && bike.position.y > 0.9f);
	}
}
