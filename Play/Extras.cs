// Small components of the levels: Racing.Level(n) and Fight.Level(n) end with Extras.RacingLevel() /
// Extras.FightLevel(), which add them to the level being built (the player is the vehicle VehicleSelection wakes).
using UnityEngine;
using static Build;

public static class Extras
{
	/// <summary>A river, a pit, an orbit camera with its zone, a follow camera with its view button, the finish arrow, the ground check, tilt and sounds.</summary>
	public static void RacingLevel()
	{
		var v = GameObject.Find("VehicleSelection").GetComponent<VehicleSelection>();
		var player = (v.atvFlag ? v.atv : v.dirtbike).transform;
		Obj("River", null, 0, -0.4f).Add<MeshRenderer>().gameObject.Add<WaterFlowEffect>();
		Trigger(Obj("FallDownZone", null, 0, -20)).Add<FallDownScript>();
		Trigger(Obj("CameraZone", null, 0, 10, -40)).tag = "Collider";
		var orbit = Trigger(Obj("OrbitCamera", null, 0, 10, -20));
		orbit.Add<Camera>();
		var around = orbit.Add<RotateAroundAnObject>(r => r.target = player);
		var turn = orbit.Add<Rotate_Camer>(r => { r.target = player; r.levelWiseRotateValue = 20; r.enabled = false; });
		orbit.Add<CamerScript>(c => { c.RotateAroundScript = around; c.Rotate_CamerScript = turn; });
		var follow = Obj("FollowCamera");
		follow.Add<Camera>();
		var smooth = follow.Add<SmoothFollow>(s => { s.target = player; s.distance = 6; s.height = 3; });
		Picture("ViewButton", 0.08f, 0.85f, 60, 60).Add<changingCameraDirection>(c =>
		{
			c.smooth_followScript = smooth; c.textures = new[] { Tex("TopView"), Tex("NormalView") };
			c.distanceT_V = 12; c.heightT_V = 12; c.distanceN_V = 6; c.heightN_V = 3;
		});
		Obj("Arrow", player, 0, 2.5f).Add<ArrowScript>(a => a.target = GameObject.Find("StartGate").transform);
		Trigger(Obj("GroundCheck", player)).Add<OnGround>(o => o.car = player);
		GameObject.Find("MainCamera").Add<RotateCamera>();
		var audio = Obj("AudioControl");
		audio.Add<AudioSource>(a => a.playOnAwake = false);
		audio.Add<AudioControllingScript>(a => { a.hit = Clip("Hit"); a.clickbutton = Clip("ButtonClick"); a.engineStart = Clip("EngineStart"); a.enginePowerDown = Clip("EnginePowerDown"); });
	}

	/// <summary>The head trigger of the player's rider.</summary>
	public static void FightLevel()
	{
		var player = GameObject.Find("PlayerCar");
		Trigger(player.transform.Find("Rider/RiderHead").gameObject).Add<HeadRF>(h => h.carControllerScript = player.GetComponent<CarController>());
	}

	static GameObject Trigger(GameObject go)
	{
		go.Add<BoxCollider>(b => b.isTrigger = true);
		return go;
	}
}
