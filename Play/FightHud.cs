// The fight bike race HUD (buttoninputRF, positiontrackerRF, PlayerCar_ScriptRF, controlbuttonsRF, WheelAlignment_Script).
// Not part of the fight level (its start, pause and end screens clash with the fight's own), so it has a scene
// of its own: the player's bike and fight rider (PlayerCar_ScriptRF drives the rider's lean, the axes drive the bike),
// four slower rivals ahead, each rider tracked along a loop road (positiontrackerRF reads the trackers), the HUD.
using UnityEngine;
using static Build;

public static class FightHud
{
	public const string Name = "FightRace_1";

	static GUITexture G(string name, float x, float y, float w, float h) => Picture(name, x, y, w, h).GetComponent<GUITexture>();

	static GUITexture G(string name, float x, float y, Rect inset) => Obj(name, null, x, y).Add<GUITexture>(g => { g.texture = Tex(name); g.pixelInset = inset; });

	static GUIText T(string name, float x, float y, string text) => Label(name, x, y, text).GetComponent<GUIText>();

	public static void Scene()
	{
		Obj("Road", null, 0, -1).Add<BoxCollider>().tag = "Base";
		var circuit = Obj("Circuit").Add<WaypointCircuit>();
		foreach (var (x, z) in new[] { (0, 0), (0, 500), (40, 500), (40, 0) }) Obj("Waypoint", circuit.transform, x, 0, z);
		Prefabs.AudioRF();
		// Touch controls (authored in screen pixels; buttoninputRF shows and hides Accelerate and Brake as its race buttons).
		var acc = G("Accelerate", 0.9f, 0.12f, 70, 70);
		var brk = G("Brake", 0.72f, 0.12f, 70, 70);
		var left = G("LeftArrow", 0.08f, 0.12f, 70, 70);
		var right = G("RightArrow", 0.24f, 0.12f, 70, 70);
		Obj("ControlButtons").Add<controlbuttonsRF>(c => { c.accelerate_button = acc; c.brake_button = brk; c.LeftArrowButton = left; c.RightArrowButton = right; c.accelerate_buttonglow = Tex("Accelerate_glow"); c.brake_buttonglow = Tex("Brake_glow"); c.leftSideButton_glow = Tex("LeftArrow_glow"); c.RightSideButton_glow = Tex("RightArrow_glow"); });
		// The player's bike: wheels, the fight rider, nitro flames.
		var bike = Obj("PlayerCar");
		bike.Add<Rigidbody>();
		bike.Add<CarUserControlRF>();
		bike.Add<WaypointProgressTrackerRF>(t => t.circuit = circuit);
		var rider = Obj("Rider", bike.transform, 0, 1);
		var wheels = new WheelCollider[2];
		for (int i = 0; i < 2; i++)
		{
			var w = wheels[i] = Obj(i == 0 ? "WheelColliderL" : "WheelColliderR", bike.transform, i * 0.2f - 0.1f, 0.4f, 0.8f).Add<WheelCollider>(c => c.radius = 0.35f);
			Obj(i == 0 ? "WheelL" : "WheelR", bike.transform).Add<WheelAlignment_Script>(a => a.CorrespondingCollider = w);
		}
		bike.Add<PlayerCar_ScriptRF>(p => { p.FrontLeftWheel = wheels[0]; p.FrontRightWheel = wheels[1]; p.GearRatio = new[] { 3f, 2f, 1.5f, 1.2f, 1f }; p.player = rider; });
		var rivals = new AnimationControllerRF[4];
		for (int i = 0; i < 4; i++)
		{
			var r = Obj("ComputerCar-" + (i + 1), null, i % 2 == 0 ? -3 : 3, 0, 5 + 5 * i);
			r.Add<CarController>(c => c.maxSpeed = 12 + 2 * i);
			r.Add<WaypointProgressTrackerRF>(t => t.circuit = circuit);
			r.Add<CarAIControl>();
			r.Add<Animation>();
			rivals[i] = r.Add<AnimationControllerRF>(a => { a.oponentRenderer = a.vehicleRenderer = new Renderer[0]; a.opponentTextures = a.vehicleTextures = new Texture[0]; });
		}
		rider.Add<Animation>();
		rider.Add<AnimationPlayingRF>(a => { a.punchHitScriptLeft = Obj("PunchLeft", rider.transform).Add<PunchHitRF>(); a.punchHitScriptRight = Obj("PunchRight", rider.transform).Add<PunchHitRF>(); a.crash1Script = Obj("Crash", rider.transform).Add<Crash1RF>(); a.helpTexture = G("HelpTexture", 0.5f, 0.5f, 200, 120); a.animationControllerScripts = rivals; });
		// Place bar with one marker per rival and the player's last.
		var bar = G("PositionTrackBar", 0.04f, 0.2f, new Rect(-5, 0, 10, 200));
		var marks = new GUITexture[5];
		for (int i = 0; i < 5; i++) marks[i] = G(i < 4 ? "Marker" + (i + 1) : "MarkerPlayer", 0.04f, 0.2f, new Rect(-8, 7, 16, 16));
		bar.gameObject.Add<positiontrackerRF>(p => p.CarColor = marks);
		// The HUD, authored for 480x320 (buttoninputRF scales it to the screen).
		var full = Tex("Nitro_full");
		var nitro = G("NitroButton", 0.9f, 0.4f, 60, 60);
		nitro.texture = full;
		bike.Add<buttoninputRF>(b =>
		{
			b.racebutton = acc; b.reversebutton = brk; b.NitroButton = nitro; b.nitroFilled = full;
			b.nitroFill = new[] { Tex("Nitro_fill1"), Tex("Nitro_fill2"), Tex("Nitro_fill3"), Tex("Nitro_fill4") };
			b.nitroAnim1 = Obj("NitroFlame1", bike.transform, -0.2f, 0.5f, -1).Add<ParticleSystem>();
			b.nitroAnim2 = Obj("NitroFlame2", bike.transform, 0.2f, 0.5f, -1).Add<ParticleSystem>();
			b.PauseButton = G("PauseButton", 0.95f, 0.92f, 40, 40);
			b.LevelStartButton = G("LevelStartButton", 0.5f, 0.5f, 480, 320);
			b.TOUCHTOSTART_TEXT = T("TouchToStart", 0.5f, 0.5f, "Touch to start");
			b.onetwothreego = G("OneTwoThreeGo", 0.5f, 0.6f, 100, 100);
			b.oneNumber = Tex("One"); b.twoNumber = Tex("Two"); b.threeNumber = Tex("Three"); b.go = Tex("Go");
			b.PositionTrackBar = bar;
			b.laplabel = T("LapLabel", 0.12f, 0.95f, "");
			b.TransparentScreen = G("TransparentScreen", 0.5f, 0.5f, 480, 320);
			b.paused_title = G("PausedTitle", 0.5f, 0.8f, 200, 50);
			b.PAUSEDTITLE_TEXT = T("PausedText", 0.5f, 0.8f, "Paused");
			b.WINNER_TEXT = T("WinnerText", 0.5f, 0.85f, "");
			b.PLACE_TEXT = T("PlaceText", 0.5f, 0.75f, "");
			b.Resume = G("Resume", 0.5f, 0.6f, 120, 40); b.RESUME_TEXT = T("ResumeText", 0.5f, 0.6f, "Resume");
			b.NextLevel = G("NextLevel", 0.5f, 0.6f, 120, 40); b.NEXTLEVEL_TEXT = T("NextLevelText", 0.5f, 0.6f, "Next Level");
			b.Restart = G("Restart", 0.5f, 0.45f, 120, 40); b.RESTART_TEXT = T("RestartText", 0.5f, 0.45f, "Restart");
			b.Retry = G("Retry", 0.5f, 0.45f, 120, 40); b.RETRY_TEXT = T("RetryText", 0.5f, 0.45f, "Retry");
			b.ExitToMainMenu = G("MainMenu", 0.5f, 0.3f, 120, 40); b.MAINMENU_TEXT = T("MainMenuText", 0.5f, 0.3f, "Main Menu");
			b.ButtonClip = Clip("button");
			b.PlayerCarController = bike.GetComponent<CarController>();
		});
	}
}
