// Fight bike race HUD: countdown at once, overtaking, nitro, pause, end screens, touch pedals, place bar (scene FightRace_1).
using UnityEngine;
using Xunit;

public class FightHudTests
{
	// Screen 960x640: the HUD's centres in pixels.
	const string Nitro = "864 256", Pause = "912 589", Upper = "480 384", Middle = "480 288", Lower = "480 192";

	static void Open(int controls = 0)
	{
		Script.Start(Scenes.First);
		PlayerCar_ScriptRF.MobileControls = controls;
		Script.Run("load " + FightHud.Name);
	}

	static void Tap(string at) => Script.Run("touch 9 began " + at, "frames 1", "touch 9 ended " + at, "frames 1");

	static GUITexture G(string name) => Driver.Find(name).GetComponent<GUITexture>();

	static bool On(string name) => G(name).enabled;

	static void Go() => Script.Run("wait 5.1");

	[Fact]
	public void RaceCountsDownAtOnceOvertakesAndRunsNitroPauseResumeAndACrash()
	{
		Open();
		Assert.False(On("LevelStartButton") || Driver.Find("TouchToStart").GetComponent<GUIText>().enabled);
		Assert.Equal("One", G("OneTwoThreeGo").texture.name);
		Script.Run("wait 5.1");
		Assert.Equal(("Go", 0, 5), (G("OneTwoThreeGo").texture.name, Constant_InitRF.gameState, Constant_InitRF.playerPosition));
		Assert.True(On("Accelerate") && On("NitroButton") && On("PauseButton"));
		float y = G("MarkerPlayer").pixelInset.y;
		Script.Run("axis Vertical 1", "wait 8");
		Assert.True(Constant_InitRF.playerPosition == 1 && G("MarkerPlayer").pixelInset.y > y);

		var car = Driver.Find("PlayerCar").GetComponent<CarController>();
		Tap(Nitro);
		Assert.Equal((60f, 45f, "Nitro_fill1"), (car.maxSpeed, car.maxTorque, G("NitroButton").texture.name));
		Script.Run("wait 10.1");
		// A tap while the button refills boosts nothing.
		Tap(Nitro);
		Assert.Equal((30f, 30f), (car.maxSpeed, car.maxTorque));
		Script.Run("wait 14");
		Assert.Equal("Nitro_full", G("NitroButton").texture.name);

		Tap(Pause);
		Assert.True(Time.timeScale == 0 && On("Resume") && !On("Accelerate"));
		Tap(Upper);
		Assert.True(Time.timeScale == 1 && On("Accelerate") && !On("Resume"));

		// A fall ends the run (gameState 2): the lose screen offers Retry, not Next Level.
		Script.Run("send Crash OnTriggerStay Road", "wait 2.5");
		Assert.True(Constant_InitRF.gameState == 2 && On("Retry") && !On("NextLevel"));
	}

	[Fact]
	public void WinShowsNextLevelAndPauseMenuRestartsOrLeaves()
	{
		Open();
		Go();
		// Nothing in the game reports a won race (gameState 1): the test stands for it.
		Constant_InitRF.gameState = 1;
		Script.Run("frames 1");
		Assert.True(On("NextLevel") && On("Restart") && On("MainMenu") && !On("Retry") && !On("NitroButton"));
		int level = Application.loadedLevel;
		Tap(Upper);
		Assert.Equal(level + 1, Application.loadedLevel);

		Open();
		Go();
		Tap(Pause);
		Tap(Middle);
		Assert.Equal((FightHud.Name, 1f), (Application.loadedLevelName, Time.timeScale));
		Assert.False(On("Resume"));
		Go();
		Tap(Pause);
		Tap(Lower);
		Assert.Equal((0, 1f), (Application.loadedLevel, Time.timeScale));
	}

	[Fact]
	public void TouchPedalsAndArrowsDriveWheels()
	{
		Open(2);
		Go();
		var l = Driver.Find("WheelColliderL").GetComponent<WheelCollider>();
		Script.Run("touch 1 began 864 77", "touch 2 began 230 77", "frames 2");
		Assert.Equal((1f, 1f), (Constant_InitRF.HorizontalKey, Constant_InitRF.SteerValue));
		Assert.Equal("Accelerate_glow", G("Accelerate").texture.name);
		Assert.Equal((40f, 50f), (l.motorTorque, l.steerAngle));
		Assert.Equal(50f, Driver.Find("WheelL").transform.eulerAngles.y, 2);
		Script.Run("touch 1 ended 864 77", "touch 2 ended 230 77", "frames 2");
		Assert.Equal((0f, 0f, 0f, 0f), (Constant_InitRF.HorizontalKey, Constant_InitRF.SteerValue, l.motorTorque, l.steerAngle));
		Script.Run("touch 1 began 691 77", "touch 2 began 77 77", "frames 2");
		Assert.Equal((-40f, -50f), (l.motorTorque, l.steerAngle));
		// A finger slid off the arrow and lifted there releases it too.
		Script.Run("touch 2 moved 480 320", "touch 1 ended 691 77", "frames 1", "touch 2 ended 480 320", "wait 0.2");
		Assert.Equal((0f, 0f, "LeftArrow"), (Constant_InitRF.SteerValue, l.steerAngle, G("LeftArrow").texture.name));

		// Controls 0 (the default): no arrows, and the axes drive.
		Open();
		Go();
		Assert.False(On("LeftArrow") || On("RightArrow"));
		Script.Run("axis Vertical 1", "axis Horizontal -0.5", "frames 1");
		l = Driver.Find("WheelColliderL").GetComponent<WheelCollider>();
		Assert.Equal((40f, -25f), (l.motorTorque, l.steerAngle));
	}

	[Fact]
	public void PlaceCountsRidersBehindAndMarkersClimbTheBar()
	{
		Open();
		Go();
		Constant_InitRF.TotalTrackLength = 100;
		Constant_InitRF.playerDistanceCrossed = 100;
		Constant_InitRF.cPlayerDistanceCrossed = new float[] { 50, 300, 100, 10 };
		Driver.Find("PositionTrackBar").GetComponent<positiontrackerRF>().Update();
		// Two behind, one level (not passed): third of five.
		Assert.Equal(3, Constant_InitRF.playerPosition);
		// Bar 400 px less 1/25 = 384; 8 laps of 100: y = 384 * d / 800 + 7.
		Assert.Equal(55f, G("MarkerPlayer").pixelInset.y);
		Assert.Equal(151f, G("Marker2").pixelInset.y);
		Assert.Equal(11f, G("Marker4").pixelInset.y);
	}
}
