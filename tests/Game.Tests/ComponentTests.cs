// The small components in the scenes that hold them, and their rules.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class ComponentTests
{
	/// <summary>
	/// Runs the lines in the racing level level_1 and returns its log.
	/// </summary>
	static List<string> RacingLevel(params string[] lines) => Harness.Play("level_1", lines);

	static T Get<T>(string name) where T : Component => Driver.Find(name).GetComponent<T>();

	[Fact]
	public void MainMenuGradientPulseAndWobble()
	{
		Harness.Play("FirstScreen");
		var verts = new[] { 0f, 100f, 20f }.Select(y => new UIVertex { position = new Vector3(0, y, 0) }).ToList();
		// Red runs from 0 at the lowest y to 255 at the highest. y 20 of the range 0 to 100 gives
		// 0.2 × 255 = 51.
		Get<Gradient>("LapCount").ModifyVertices(verts);
		Assert.Equal(new byte[] { 0, 255, 51 }, verts.Select(v => v.color.r));

		var pulse = Get<GUITexture>("Pulse");
		Assert.False(pulse.enabled);
		// The pulse stays hidden until decreaseWidth is sent.
		Driver.Send(pulse.gameObject, "decreaseWidth");
		var widths = new List<float>();
		for (int i = 0; i < 20; i++) { Driver.Step(); widths.Add(pulse.pixelInset.width); }
		Assert.True(pulse.enabled);
		// One step a frame from 25 units (the last step, 40, and the restore fall in one frame).
		Assert.Equal(Enumerable.Range(25, 15).Select(i => i * AdjustGUI.wmult), widths.Take(15));
		Assert.Equal(new Rect(-25, -25, 50, 50), pulse.pixelInset);

		// The logo wobbles by 0.01 around its size.
		Script.Run("wait 0.7");
		Assert.InRange(Get<Transform>("Logo").localScale.x, 0.98f, 1.02f);
	}

	[Fact]
	public void BallRollsRelativeToTheCameraAndTheSpotlightFollows()
	{
		Harness.Play("Select_Mission");
		// Turned 90 degrees about y, the camera faces +x. Forward input therefore rolls the ball
		// along x, with z staying near 0.
		Driver.Find("Main Camera").transform.rotation = Quaternion.Euler(0, 90, 0);
		var ball = Driver.Find("Ball").transform;
		var light = Driver.Find("Spotlight").transform;
		// This is the angle between the spotlight's aim and the ball. It is over 30 degrees after
		// one frame and under 5 once the light has caught up.
		float Off() => Vector3.Angle(light.forward, ball.position - light.position);
		Script.Run("axis Vertical 1", "frames 1");
		Assert.True(Off() > 30);
		Script.Run("wait 2");
		Assert.True(ball.position.x > 5 && Mathf.Abs(ball.position.z) < 0.01f);
		Assert.True(Off() < 5);
	}

	[Fact]
	public void RacingLevelSoundsWaterPitAndTilt()
	{
		var log = RacingLevel("tilt 0.5", "send AudioControl ControllingAudio 1", "send AudioControl ControllingAudio 2",
			"send AudioControl ControllingAudio 3", "send AudioControl ControllingAudio 4", "send AudioControl ControllingAudio 5");
		// Five ControllingAudio codes give four sounds. Substring(20) cuts off the 20-character
		// prefix "sound AudioControl: ".
		Assert.Equal(new[] { "Hit", "ButtonClick", "EnginePowerDown", "EngineStart" },
			log.Where(l => l.StartsWith("sound AudioControl: ")).Select(l => l.Substring(20)));
		// A tilt of 0.5 leans the camera by -22.5 degrees about z.
		Assert.Equal(-22.5f, Get<RotateCamera>("MainCamera").tiltAroundZ);

		// A rival that enters the pit is gone within 6 s, and "log set" appears exactly once.
		Script.Run("send FallDownZone OnTriggerEnter ComputerCar-1", "wait 6");
		Assert.Null(Driver.Find("ComputerCar-1"));
		Assert.Single(log, "log set");
		var offset = Get<Renderer>("River").material.mainTextureOffset;
		// The river texture scrolls diagonally: y drops below 0 by less than 0.1, and x has the
		// same size.
		Assert.True(offset.y < 0 && offset.y > -0.1f && Mathf.Abs(offset.x) == -offset.y);
	}

	[Fact]
	public void RacingCamerasSwitchOnTheirZoneAndTheViewButton()
	{
		var log = RacingLevel("wait 1");
		var around = Get<RotateAroundAnObject>("OrbitCamera");
		var turn = Get<Rotate_Camer>("OrbitCamera");
		// Entering the zone swaps orbiting for turning. A second entry after an exit switches
		// turning off again.
		Script.Run("send OrbitCamera OnTriggerEnter CameraZone");
		Assert.True(!around.enabled && turn.enabled);
		Script.Run("send OrbitCamera OnTriggerExit CameraZone", "send OrbitCamera OnTriggerEnter CameraZone");
		Assert.False(turn.enabled);

		var follow = Get<SmoothFollow>("FollowCamera");
		Script.Run("click ViewButton");
		// ViewButton toggles between top view, with height and distance 12, and normal view, with
		// height 3 and distance 6.
		Assert.True(log.Has("picture ViewButton: TopView") && follow.height == 12 && follow.distance == 12);
		Script.Run("click ViewButton");
		Assert.True(log.Has("picture ViewButton: NormalView") && follow.height == 3 && follow.distance == 6);
	}

	[Fact]
	public void CarIndexFromTheRiderName()
	{
		// A computer car gives its number less 1, the player car gives -1 and any other name gives
		// 0, in both helpers.
		foreach (var (name, index) in new[] { ("PlayerCar", -1), ("ComputerCar-1", 0), ("ComputerCar-8", 7), ("Rival", 0) })
		{
			Assert.Equal(index, UtilsClass.GetCarIndex(name));
			Assert.Equal(index, UtilsClassRF.GetCarIndex(name));
		}
	}
}
