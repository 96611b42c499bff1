// Builders of the racing scenes. GameEssential: the Monitor with the race HUD (countdown, position bar, result
// panel, knock-out popup, rear view, music). level_N: a round circuit whose radius is the bike's turning circle
// at tilt 0.2 (so a steady tilt rides it), the ATV and the dirt bike (VehicleSelection wakes one), the riders,
// the gates, and the pickups or hazards of the level's mode.
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using static Build;

public static class Racing
{
	/// <summary>
	/// Lap is this radius's circumference, about 343.06 units, and every distance d along the
	/// circuit is measured against it.
	/// </summary>
	const float R = 54.6f;
	static readonly float Lap = 2 * Mathf.PI * R;
	// Each level's mode, as the level select names them (AkLevelScroll): Five player, One on one, Knock out,
	// Nitro, Time trial, obstacle Jump.
	const string Modes = "FOKNTJKFOJTOKTOFOFJNTJKOFOTJFT";
	/// <summary>
	/// The order matches the letters F, O, K, N, T, J that Level searches, so each letter's index
	/// picks its mode; Modes holds one letter for each of 30 levels.
	/// </summary>
	static readonly SelectLevelName[] Kinds = { SelectLevelName.fivePlayerRace, SelectLevelName.oneOnOne, SelectLevelName.knockOutRace, SelectLevelName.NitroBoost, SelectLevelName.TimeTrial, SelectLevelName.ObstacleJumpRace };

	/// <summary>An object d along the circuit (clockwise from the start line), facing along it (once its parts are on).</summary>
	static GameObject On(string name, float d, Transform parent = null, bool face = true)
	{
		// d is an arc length, so the angle is d/R radians from the start point (-R, 0, 0): d 0
		// gives (-54.6, 0, 0), and a quarter lap, about 85.8, gives (0, 0, 54.6).
		var go = Obj(name, parent, -R * Mathf.Cos(d / R), 0, R * Mathf.Sin(d / R));
		if (face) Face(go.transform, d);
		return go;
	}

	/// <summary>
	/// Yaw equals that angle in degrees: at d 0 the object faces +z, along the circle at (-R, 0,
	/// 0), and a quarter lap on it is turned 90 degrees to face +x, again along the circle.
	/// </summary>
	static void Face(Transform t, float d) => t.rotation = Quaternion.Euler(0, d / R * Mathf.Rad2Deg, 0);

	static GameObject Part(string name, Transform parent, bool on = true)
	{
		var go = Obj(name, parent);
		go.SetActive(on);
		return go;
	}

	/// <summary>
	/// A trigger box at distance d on the circuit, carrying the given tag; it is used for the
	/// walls, pickups, hazards and checkpoints.
	/// </summary>
	static GameObject Tagged(string name, string tag, float d, Transform parent = null)
	{
		var go = On(name, d, parent);
		go.tag = tag;
		go.Add<BoxCollider>(b => b.isTrigger = true);
		return go;
	}

	/// <summary>
	/// A RawImage named after its texture; scale 0 shrinks it to nothing, which is how the result
	/// panel's stars and badge are built.
	/// </summary>
	static Transform UiPic(string name, Transform parent, float x, float y, float scale = 1)
	{
		var t = Obj(name, parent, x, y).Add<RawImage>(r => r.texture = Tex(name)).transform;
		t.localScale = Vector3.one * scale;
		return t;
	}

	public static void GameEssential()
	{
		// The Monitor's transform is the HUD root: the countdown, position bar, knock-out popup
		// and result panel are its children, and its position and time texts go to buttoninput1.
		var m = Prefabs.Monitor();
		var ui = m.transform;
		Obj("MusicPlayer").Add<MusicPlayingScript>(p => { p.bgMusic = Clip("MenuMusic"); p.blastEffect = Clip("Blast"); p.buttonEffect = Clip("ButtonClick"); });
		// The countdown image is centred at (480, 320) and starts disabled; buttoninput1 gets it
		// together with the One, Two, Three and Go textures and two sounds.
		var count = Obj("CountDown", ui, 480, 320).Add<RawImage>(r => r.enabled = false);
		ui.gameObject.Add<buttoninput1>(b =>
		{
			b.laplabel = m.textDisPosition; b.timelabel = m.textDisTime; b.OneTwoThreeGo = count;
			b.oneNumber = Tex("One"); b.twoNumber = Tex("Two"); b.threeNumber = Tex("Three"); b.go = Tex("Go"); b.ting = Clip("Ting"); b.tong = Clip("Tong");
		});
		// A 10x300 bar at x 30; its five markers, the player's last, all start near its bottom at
		// y -145.
		var bar = Obj("PositionBar", ui, 30, 320).Add<RectTransform>(r => r.sizeDelta = new Vector2(10, 300));
		bar.gameObject.Add<positiontracker1>(p => p.CarColor = new[] { "Marker1", "Marker2", "Marker3", "Marker4", "PlayerMarker" }.Select(k => (RectTransform)UiPic(k, bar, 0, -145)).ToArray());
		var prefabs = Prefabs.Holder();
		// PopUpLabel is placed under the prefab holder, not under the HUD.
		ui.gameObject.Add<ChangePlayerColor>(c => { c.label_knockOut = UiText("KnockOutPopup", ui, 480, 380); c.timePopUpLabel = Obj("PopUpLabel", prefabs).Add<GUIText>().transform; });
		var rear = Picture("RearView", 0.9f, 0.85f, 80, 60);
		rear.Add<RearCamera>();
		rear.Add<dummy>();

		var panel = Obj("GameOverPanel", ui, 480, 320).transform;
		panel.gameObject.Add<GameOver>(g =>
		{
			g.headingLabel = UiText("Heading", panel, 0, 200); g.descriptionLabel = UiText("Description", panel, 0, 150);
			g.timeTaken = UiText("TimeTaken", panel, 0, -40); g.timeBest = UiText("TimeBest", panel, 0, -80);
			g.tickSound = Clip("Tick"); g.hitSound = Clip("StarHit");
			g.star_1 = UiPic("Star1", panel, -100, 60, 0); g.star_2 = UiPic("Star2", panel, 0, 80, 0); g.star_3 = UiPic("Star3", panel, 100, 60, 0);
			g.bestTimeBadge = UiPic("BestTimeBadge", panel, 200, -60, 0);
		});
		var loading = Picture("RetryLoading", 0.5f, 0.5f, 960, 640).guiTexture;
		var loadingText = Label("RetryLoadingText", 0.5f, 0.5f, "Loading...").guiText;
		// Both start hidden and are passed to Button_RetryRF.
		loading.enabled = loadingText.enabled = false;
		Picture("RetryButton", 0.6f, 0.15f, 80, 80).Add<Button_RetryRF>(b => { b.LoadingScreen = loading; b.LoadingGUIText = loadingText; b.textureGlow = Tex("RetryGlow"); });
		Picture("HomeButton", 0.4f, 0.15f, 80, 80).Add<EndGame>();
	}

	public static void Level(int n)
	{
		// Level n reads letter n-1 of Modes: level 1 is F, index 0 in FOKNTJ, so fivePlayerRace,
		// and level 3 is K, index 2, so knockOutRace.
		var mode = Kinds["FOKNTJ".IndexOf(Modes[n - 1])];
		// Odd levels choose the ATV and even levels the dirt bike; both vehicles are always built,
		// and this flag both goes to VehicleSelection and picks the CarController the speed text
		// reads.
		bool atv = n % 2 == 1;
		// The total includes the player, so one-on-one has one computer rider and every other mode
		// has four.
		int bikes = mode == SelectLevelName.oneOnOne ? 2 : 5;
		var circuit = Obj("Circuit").Add<WaypointCircuit>();
		// 24 waypoints evenly spaced about 14.3 units apart, the first on the start line.
		for (int i = 0; i < 24; i++) On("Waypoint" + i, Lap * i / 24, circuit.transform);
		Obj("Ground", null, 0, -0.5f).Add<BoxCollider>().tag = "Ground";
		// A single wall 8 units outside the circle on the start side, at x -62.6.
		Obj("SideWall", null, -R - 8).Add<BoxCollider>().tag = "SideWalls";
		Tagged("WayPointWall", "WayPointWall", 40);
		Tagged("EnemyJump", "EnemyJump", 120);
		var prefabs = Prefabs.Holder();
		var explosion = Obj("Explosion", prefabs).Add<ParticleSystem>().transform;
		var popup = Obj("TimePopUp", prefabs).Add<GUIText>().transform;
		// Both gates stand at d 0; the finish gate starts inactive, and Finish gets both of them.
		var start = On("StartGate", 0);
		var finishGate = On("FinishGate", 0);
		finishGate.SetActive(false);
		var finish = Obj("Finish").Add<Finish>(f => { f.start = start.transform; f.finish = finishGate.transform; });
		// Three spawn points across the start line, at x -54.6, -60.6 and -48.6.
		foreach (var (name, x) in new[] { ("particle_spwanpoint", 0), ("particle_left_spwanpoint", -6), ("particle_right_spwanpoint", 6) })
			Obj(name, null, x - R).Add<ParticleSpawnPoint>();

		// The camera rig stands 3 units before the start line, and the camera sits under it at
		// offset (0, 3, -6).
		var rig = On("CameraRig", -3).Add<AutoCam>();
		var cam = Obj("MainCamera", rig.transform, 0, 3, -6);
		cam.tag = "MainCamera";
		cam.Add<Camera>();
		var camControl = cam.Add<CameraControl>();

		// Local builder for one player vehicle: PlayerCar goes under a parent named after kind, 3
		// units before the start line and inactive, with its facing held back (face false) until
		// the wheels, rider and colliders are attached; Face then gives it the d -3 heading. The
		// engine clip is named kind plus Engine.
		GameObject Vehicle(string kind)
		{
			var car = On("PlayerCar", -3, Obj(kind).transform, false);
			car.SetActive(false);
			var t = car.transform;
			car.Add<Rigidbody>();
			car.Add<BoxCollider>();
			car.Add<AudioSource>(a => { a.clip = Clip(kind + "Engine"); a.loop = true; });
			var cc = car.Add<CarController>();
			var rider = Obj("Rider", t, 0, 1);
			rider.Add<Animation>();
			var anim = rider.Add<AnimationPlaying>();
			// The ragdoll starts inactive, and this same HitWalls is later given to PlayerFall.
			var hit = car.Add<HitWalls>(h => { h.root = Part("Ragdoll", t, false).transform; h.animPlayingScript = anim; });
			car.Add<RespawnPlayer>();
			car.Add<WaypointProgressTracker>(w => w.circuit = circuit);
			Obj("Body", t).Add<MeshRenderer>();
			Transform Off(string name) => Part(name, t, false).transform;
			var user = car.Add<CarUserControl>(u =>
			{
				u.animationPlayingScript = anim; u.explosionPrefab = explosion;
				u.effect = Off("Effect"); u.effect1 = Off("Effect1"); u.effect2 = Off("Effect2");
				u.exhaust1 = Off("Exhaust1"); u.exhaust2 = Off("Exhaust2"); u.exhaust3 = Off("Exhaust3");
				u.smokePrefabsGameObject = Off("Smoke").gameObject; u.waterPrefabsGameObject = Off("Water").gameObject;
			});
			car.Add<PlayerJump>();
			car.Add<CarSelfRighting>();
			car.Add<HitWayPoint>();
			car.Add<CrashSound>(c => { c.crash = Clip("Crash"); c.signal = Clip("Signal"); c.signal2 = Clip("StuntSignal"); });
			// Feature flags follow the mode: position is always shown, the knock-out display only
			// in knock-out races, time only in time trials, and the jump button only in obstacle
			// jump races.
			car.Add<NewFeatures>(f =>
			{
				f.selectLevelName = mode; f.display_Position = true;
				f.display_knockOut = mode == SelectLevelName.knockOutRace; f.display_Time = mode == SelectLevelName.TimeTrial;
				f.jumpButton = mode == SelectLevelName.ObstacleJumpRace;
			});
			// front keeps the first wheel created, FrontWheel at z 0.8; the ??= leaves it
			// unchanged when RearWheel is made, and both the mudguard and the fork follow it.
			Wheel front = null;
			foreach (var (name, z) in new[] { ("FrontWheel", 0.8f), ("RearWheel", -0.8f) })
			{
				var w = Obj(name, t, 0, 0.4f, z);
				var wheel = w.Add<Wheel>(x => { x.car = cc; x.wheelModel = Obj(name + "Tyre", w.transform).transform; });
				front ??= wheel;
			}
			Obj("Mudguard", t, 0, 0.8f, 0.8f).Add<Mudguard>(x => x.wheel = front);
			Obj("Fork", t, 0, 0.9f, 0.7f).Add<Suspension>(x => x.wheel = front);
			var fall = Obj("PlayerCollider", t);
			fall.tag = "PlayerCollider";
			fall.Add<BoxCollider>(b => b.isTrigger = true);
			fall.Add<PlayerFall>(p => { p.hitWallsScript = hit; p.carUserScript = user; });
			Face(t, -3);
			return car;
		}
		var atvCar = Vehicle("ATV");
		var dirtCar = Vehicle("DirtBike");
		// The speed text reads whichever vehicle the level's parity chose.
		Label("SpeedText", 0.85f, 0.12f).Add<CarGUI>(g => g.car = (atv ? atvCar : dirtCar).GetComponent<CarController>());
		Obj("VehicleSelection").Add<VehicleSelection>(v =>
		{
			v.atv = atvCar; v.dirtbike = dirtCar; v.atvFlag = atv; v.total_bikes = bikes;
			v.autoCamScript = rig; v.cameraControlScript = camControl; v.finishScript = finish;
		});

		// The riders: a grid ahead of the player, each a little faster than the one behind.
		for (int i = 1; i < bikes; i++)
		{
			// Rider i starts 3i units past the start line with maxSpeed 18 + 2i, so five bikes
			// give speeds 20, 22, 24 and 26; one-on-one builds only rider 1.
			var ai = On("ComputerCar-" + i, 3 * i, null, false);
			var t = ai.transform;
			ai.tag = "opponents";
			ai.Add<Rigidbody>();
			ai.Add<BoxCollider>();
			ai.Add<CarController>(c => c.maxSpeed = 18 + 2 * i);
			ai.Add<WaypointProgressTracker>(w => w.circuit = circuit);
			ai.Add<CarAIControl>();
			var rider = Obj("Rider", t, 0, 1);
			rider.Add<Animation>();
			var anim = rider.Add<AnimationController>();
			var body = Obj("Body", t);
			body.Add<MeshRenderer>();
			var hit = ai.Add<EnemyHitWalls>(e => { e.root = Part("Ragdoll", t, false).transform; e.animControllerScript = anim; e.Car = body.transform; });
			var spawn = ai.Add<SpawnEnemyBike>();
			body.Add<EnemyVisibility>(v => v.spawnEnemyScript = spawn);
			var fall = Obj("FallCollider", t);
			fall.Add<BoxCollider>(b => b.isTrigger = true);
			fall.Add<EnemyFall>(f => f.enemyHitScript = hit);
			// Turned to its own spot's heading, since On was called with face false.
			Face(t, 3 * i);
		}

		// The mode's pickups, hazards and checkpoints.
		switch (mode)
		{
			// Five-player races match no case and get nothing extra. Knock-out races get three
			// pairs under Checkpoint1-3, with CheckPoint triggers at 100, 180 and 260 and
			// CheckPointEnd triggers at 170, 250 and 330, all inside the 343-unit lap.
			case SelectLevelName.knockOutRace:
				for (int k = 0; k < 3; k++)
				{
					var gate = Obj("Checkpoint" + (k + 1)).transform;
					Tagged("CheckPoint", "CheckPoint", 100 + 80 * k, gate);
					Tagged("CheckPointEnd", "CheckPointEnd", 170 + 80 * k, gate);
				}
				break;
			case SelectLevelName.TimeTrial:
				var clock = Obj("TimeLabel").Add<Text>(x => x.enabled = false).gameObject;
				clock.Add<TimeScript>(s => { s.min = 1; s.monosec = 100; s.reintiliazetheValueofSec = 9; s.timePopUpLabel = popup; });
				clock.Add<TimeGUI>();
				// Time bonuses at 120 and 240 along the lap; the Nitro and obstacle-jump cases use
				// the same two distances for their boosts and hurdles.
				for (int k = 1; k <= 2; k++) Tagged("TimeBonus" + k, "Time", 120 * k);
				break;
			case SelectLevelName.oneOnOne:
				// The End trigger sits 30 units short of a full lap, at about 313.1.
				Tagged("End", "End", Lap - 30);
				break;
			case SelectLevelName.NitroBoost:
				for (int k = 1; k <= 2; k++) Tagged("SpeedBoost" + k, "Speed", 120 * k);
				break;
			case SelectLevelName.ObstacleJumpRace:
				for (int k = 1; k <= 2; k++) Tagged("Hurdle" + k, "JumpCollider", 120 * k);
				break;
		}
		Extras.RacingLevel();
	}
}
