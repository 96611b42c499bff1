// Builders of the fight scenes: RoadFight_N (and slope_level_N). A loop road along +z, the player's bike with
// its fighting rider, four rivals (side triggers Cube1-4 tagged EnemyLeftSide, Cube5-8 EnemyRightSide), the hit
// buttons, LevelManager with the challenges, the level-completed panel, the continue offer, the end and pause
// screens (the end button is KeysManager's endScreen). GUITexture insets are laid out for 960x640; the pause
// screen's scale with the screen.
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using static Build;

public static class Fight
{
	/// <summary>
	/// The order of these names sets the order of both the rider and the bike texture arrays built
	/// from them, so index j in one array matches index j in the other.
	/// </summary>
	static readonly string[] Colours = { "Red", "Green", "Yellow", "Orange" };

	/// <summary>
	/// Wraps Picture and returns its GUITexture; with on false the picture is created switched off.
	/// </summary>
	static GUITexture G(string name, float x, float y, float w, float h, bool on = true)
	{
		var g = Picture(name, x, y, w, h).guiTexture;
		g.enabled = on;
		return g;
	}

	/// <summary>
	/// Places a trigger box half a unit up, at local x and z under parent, and gives it the
	/// caller's tag or Untagged.
	/// </summary>
	static GameObject Trigger(string name, Transform parent, float x, float z, string tag = "Untagged")
	{
		var go = Obj(name, parent, x, 0.5f, z);
		go.Add<BoxCollider>(b => b.isTrigger = true);
		go.tag = tag;
		return go;
	}

	/// <summary>
	/// A child object carrying a MeshRenderer; with on false the whole GameObject is deactivated,
	/// not just the renderer.
	/// </summary>
	static Renderer Part(string name, Transform parent, bool on = true)
	{
		var r = Obj(name, parent).Add<MeshRenderer>();
		r.gameObject.SetActive(on);
		return r;
	}

	/// <summary>A bike's parts: the bike, its second look and the ragdoll root (both off), and the rider.</summary>
	static (Renderer bike, Renderer bike2, Transform root, GameObject rider) BikeParts(Transform parent)
	{
		var bike = Part("Bike", parent);
		var bike2 = Part("Bike2", parent, false);
		var root = Obj("Root", parent);
		// The ragdoll root is deactivated when it is built, and this same Transform is handed on
		// as root to HitWallsRF, SpawnPlayerBikeRF or EnemyHitWallsRF.
		root.SetActive(false);
		// The rider stands one unit up and parents everything rider-side: body, head, punches and
		// weapons for the player, and the rider body and target mark for rivals.
		var rider = Obj("Rider", parent, 0, 1);
		rider.Add<Animation>();
		return (bike, bike2, root.transform, rider);
	}

	/// <summary>
	/// Builds the whole fight scene in a fixed order: the track, the player, the hit buttons, the
	/// rider's fighting scripts, the rivals, the camera, the uGUI challenge and result panels, then
	/// the GUITexture screens, and finally Extras.FightLevel.
	/// </summary>
	public static void Level(int n)
	{
		var circuit = Obj("Circuit").Add<WaypointCircuit>();
		// Four waypoints outline a closed rectangle 60 wide and 1000 long; the player starts on
		// its first long side, at x 0 and z 20.
		foreach (var (x, z) in new[] { (0, 0), (0, 1000), (60, 1000), (60, 0) }) Obj("Waypoint", circuit.transform, x, 0, z);
		Obj("Ground", null, 0, -1).Add<BoxCollider>().tag = "Base";
		// x -8 gets the left wall's name and x 8 the right's, bounding a 16-unit road around x 0
		// that holds the player at x 0 and the rivals at x ±4.
		foreach (int x in new[] { -8, 8 }) Obj(x < 0 ? "SideWallLeft" : "SideWallRight", null, x).Add<BoxCollider>().tag = "SideWalls";
		Prefabs.AudioRF();

		// The player's bike and rider.
		var player = Obj("PlayerCar", null, 0, 0, 20);
		var pt = player.transform;
		player.Add<BoxCollider>();
		var car = player.Add<CarController>();
		var control = player.Add<CarUserControlRF>();
		var tracker = player.Add<WaypointProgressTrackerRF>(t => t.circuit = circuit);
		var (bike, bike2, root, rider) = BikeParts(pt);
		var body = Part("RiderBody", rider.transform);
		var head = Part("RiderHead", rider.transform);
		// Crash1 sits on the rider, and the same Crash1RF is given to both HitWallsRF and
		// AnimationPlayingRF.
		var crash1 = Trigger("Crash1", rider.transform, 0, 0).Add<Crash1RF>();
		Trigger("FrontCollider", pt, 0, 2, "FrontCollider");
		Trigger("PlayerBase", pt, 0, 0, "PlayerBase");
		player.Add<ChangePlayerColorRF>(c => { c.muscle_bike = bike; c.muscle_bike2 = bike2; c.muscle_char1 = body; c.muscle_char2 = head; c.bikeColor = Texs("PlayerBike", Scenes.FightLevels); c.CharacterColor = Texs("PlayerRider", Scenes.FightLevels); });
		player.Add<HitWallsRF>(h => { h.bike = bike.transform; h.bike2 = bike2.transform; h.root = root; h.crash1Script = crash1; });

		// The hit buttons.
		var hitButton = Picture("RightHitRF", 0.88f, 0.15f, 140, 140);
		var hitScript = hitButton.Add<RightHitRF>(r => { r.fadeGlow = Tex("HitGlow"); r.fadeOut = Tex("HitReady"); r.fadeIn = Tex("HitWait"); r.playButton = hitButton.guiTexture; });
		Picture("HandTexture", 0.12f, 0.15f, 120, 120).Add<HandTexture>();
		Picture("LeftHit", 0.3f, 0.15f, 100, 100).Add<LeftHit>();
		// Local helper: a punch trigger on the rider at offset x, whose PunchHitRF points back to
		// the hit button's script; it is used at x -1.5 and x 1.5.
		PunchHitRF Punch(string name, float x) => Trigger(name, rider.transform, x, 0).Add<PunchHitRF>(p => p.rightHitScript = hitScript);
		var punchLeft = Punch("PunchLeft", -1.5f);
		var punchRight = Punch("PunchRight", 1.5f);
		// punchHitScriptL watches the rivals' left sides (met by the right punch), punchHitScriptR their right sides.
		hitScript.punchHitScriptL = punchRight;
		hitScript.punchHitScriptR = punchLeft;

		// The array is created empty and handed to AnimationPlayingRF before any rival exists;
		// arrays are references, so the rival loop's writes to rivals[i] fill the very array the
		// fighter holds.
		var rivals = new AnimationControllerRF[4];
		var help = G("HelpHint", 0.5f, 0.55f, 600, 300, false);
		// Six weapons per hand, right at x 0.5 and left at x -0.5, one unit up on the rider; all
		// twelve start inactive and are passed to WeaponRF.
		var rightWeapons = Enumerable.Range(0, 6).Select(i => Obj("RightWeapon" + i, rider.transform, 0.5f, 1)).ToArray();
		var leftWeapons = Enumerable.Range(0, 6).Select(i => Obj("LeftWeapon" + i, rider.transform, -0.5f, 1)).ToArray();
		foreach (var w in rightWeapons.Concat(leftWeapons)) w.SetActive(false);
		var fighter = rider.Add<AnimationPlayingRF>(a =>
		{
			a.animationControllerScripts = rivals; a.punchHitScriptLeft = punchLeft; a.punchHitScriptRight = punchRight;
			a.crash1Script = crash1; a.helpTexture = help; a.RightWeapons = new GameObject[4]; a.LeftWeapons = new GameObject[4];
		});
		rider.Add<WeaponRF>(w => { w.RightWeapon = rightWeapons; w.LeftWeapon = leftWeapons; w.animationPlayingScript = fighter; });

		// The rivals.
		for (int i = 0; i < 4; i++)
		{
			// Rivals alternate sides, even i at x -4 and odd i at x 4, spaced 10 apart from z 30:
			// rival 1 at (-4, 30), rival 2 at (4, 40), rival 4 at (4, 60), all ahead of the player
			// at z 20.
			var rival = Obj("ComputerCar-" + (i + 1), null, i % 2 == 0 ? -4 : 4, 0, 30 + 10 * i);
			var r = rival.transform;
			rival.Add<BoxCollider>();
			var rc = rival.Add<CarController>();
			rival.Add<WaypointProgressTrackerRF>(t => t.circuit = circuit);
			rival.Add<CarAIControl>();
			var (rb, rb2, rroot, rr) = BikeParts(r);
			// A target mark two units above each rival's rider, hidden when built and given to
			// that rival's AnimationControllerRF.
			var mark = Obj("TargetMark", rr.transform, 0, 2);
			mark.SetActive(false);
			rivals[i] = rr.Add<AnimationControllerRF>(a =>
			{
				a.targerIndicator = mark.transform;
				a.oponentRenderer = new[] { Part("RiderBody", rr.transform) };
				a.opponentTextures = Colours.Select(c => Tex("Rider" + c)).ToArray();
				a.vehicleRenderer = new[] { rb, rb2 };
				a.vehicleTextures = Colours.Select(c => Tex("Bike" + c)).ToArray();
			});
			// Rival i+1 owns Cube(i+1) on its left at x -1 and Cube(i+5) on its right at x 1, so
			// rival 1 has Cube1 and Cube5, and rival 4 has Cube4 and Cube8.
			Trigger("Cube" + (i + 1), r, -1, 0, "EnemyLeftSide");
			Trigger("Cube" + (i + 5), r, 1, 0, "EnemyRightSide");
			var crash = Trigger("Crash", rr.transform, 0, 0).Add<CrashRF>();
			// A for loop's variable is one variable shared by every iteration, so the lambda
			// captures this per-iteration copy in order to read rivals[k] for its own rival.
			int k = i;
			rival.Add<EnemyHitWallsRF>(e =>
			{
				e.animationControllerScript = rivals[k]; e.crashScript = crash; e.carControllerScript = rc;
				e.punchHitScriptLeft = punchLeft; e.punchHitScriptRight = punchRight; e.animationPlayingScript = fighter;
				e.bike = rb.transform; e.bike2 = rb2.transform; e.root = rroot;
			});
		}

		// SpawnPlayerBikeRF gets the rider, plus the same bike, second look and ragdoll root that
		// HitWallsRF holds.
		player.Add<SpawnPlayerBikeRF>(s => { s.animationPlayingScript = fighter; s.trackProgressScript = tracker; s.playerAnim = rider.transform; s.bike = bike.transform; s.bike2 = bike2.transform; s.root = root; });

		// The camera starts four units up at z 10 and follows the player's transform through
		// AutoCam; KeysManager is given this same AutoCam.
		var cam = Obj("Main Camera", null, 0, 4, 10);
		cam.tag = "MainCamera";
		cam.Add<Camera>();
		var autoCam = cam.Add<AutoCam>(a => a.target = pt);

		// The challenge banner, level name and help texts, and the level-completed panel.
		var ui = Obj("Canvas").Add<Canvas>().transform;
		// Canvas children are placed at pixel positions: the banner near the top centre at (480,
		// 560), the result panel at the centre (480, 320).
		var banner = Obj("ChallengeBanner", ui, 480, 560).Add<RawImage>(r => r.texture = Tex("ChallengeBanner"));
		var panel = Obj("LevelCompleted", ui, 480, 320);
		panel.Add<RawImage>(r => r.texture = Tex("LevelCompletedPanel"));
		// Local helper: a RawImage child of the panel at (x, y) whose texture has the same name as
		// the object.
		Transform Pop(string name, float x, float y) => Obj(name, panel.transform, x, y).Add<RawImage>(r => r.texture = Tex(name)).transform;
		panel.Add<GameOverRF>(g =>
		{
			g.headingLabel = UiText("Heading", panel.transform, 0, 200); g.descriptionLabel = UiText("Description", panel.transform, 0, 150);
			g.timeTaken = UiText("TimeTaken", panel.transform, 0, -40); g.timeBest = UiText("TimeBest", panel.transform, 0, -80);
			g.tickSound = Clip("Tick"); g.hitSound = Clip("StarHit");
			g.star_1 = Pop("Star1", -100, 60); g.star_2 = Pop("Star2", 0, 80); g.star_3 = Pop("Star3", 100, 60); g.bestTimeBadge = Pop("BestTimeBadge", 200, -60);
		});
		var lm = Obj("LevelManager").Add<LevelManager>(l =>
		{
			l.levelCompleted = panel.transform; l.notificationAlert = banner.rectTransform;
			l.discription_Text = UiText("ChallengeText", banner.transform, 0, 0); l.levelName_text = UiText("LevelName", ui, 480, 610);
			l.helpText = new[] { UiText("HelpText", ui, 480, 120, "Tap The Hit Button When A Rider Is Alongside") };
			// One challenge per fight level; integer division of i by 3 sets the kill target, so
			// levels 1-2 need 2, levels 3-5 need 3 and levels 6-8 need 4, while levels where i mod
			// 4 is 2 (2, 6, 10 and so on) set killOnlyColorOpponent.
			l.challengesData = Enumerable.Range(1, Scenes.FightLevels).Select(i => new ChallengeData { name = "Challenge_" + i, targetEnemyKill = 2 + i / 3, killOnlyColorOpponent = i % 4 == 2 }).ToArray();
		});
		// Three panel buttons share the row at y -200, NextLevel at x 150, Retry at 0 and MainMenu
		// at -150, and each calls the matching LevelManager method on click.
		foreach (var (name, x, act) in new (string, float, UnityEngine.Events.UnityAction)[] { ("NextLevel", 150, lm.NextLevel), ("Retry", 0, lm.Restart), ("MainMenu", -150, lm.MainMenu) })
			Obj(name, panel.transform, x, -200).Add<Button>().onClick.AddListener(act);

		// Loading, the continue offer (continue, buy, end), the end screen, the pause screen.
		var loading = G("LoadingScreen", 0.5f, 0.5f, 960, 640, false);
		var loadingText = Label("LoadingText", 0.5f, 0.5f).guiText;
		loadingText.enabled = false;
		// The label object sits under the prefab holder rather than in the scene root and carries
		// only a GUIText; KeysManager gets its transform.
		var labelPrefab = Obj("KeysLabel", Prefabs.Holder());
		labelPrefab.Add<GUIText>();
		// Continue and Buy share the same inset at (0.6, 0.3), 160x70, while End sits at 0.4.
		var cont = Picture("ContinueButton", 0.6f, 0.3f, 160, 70);
		cont.Add<ZoomingGUINew>();
		cont.Add<btn_GameContinue>(b => b.textures = new Texture[] { Tex("ContinueVideo"), Tex("ContinueKeys") });
		var buy = Picture("BuyButton", 0.6f, 0.3f, 160, 70);
		buy.Add<btn_GameBuy>();
		var end = Picture("EndButton", 0.4f, 0.3f, 160, 70);
		var endGame = end.Add<EndGame>();
		end.Add<btn_GameCancel>();
		var hideBg = Obj("HideBg");
		// A fixed 960x640 inset offset by half its size, so it is centred on the object's
		// position.
		hideBg.Add<GUITexture>(g => { g.texture = Tex("HideBg"); g.pixelInset = new Rect(-480, -320, 960, 640); });
		Obj("KeysManager").Add<KeysManager>(k =>
		{
			k.keysAlert = Picture("KeysAlert", 0.5f, 0.55f, 500, 300).transform; k.keysHeart = Picture("KeysHeart", 0.3f, 0.65f, 80, 80).transform;
			// keysButton and continueButton are one and the same GUITexture.
			k.keysButton = k.continueButton = cont.guiTexture; k.buyButton = buy.guiTexture; k.endScreen = end.guiTexture; k.endGameScript = endGame;
			k.hideBg = hideBg.transform; k.labelPrefab = labelPrefab.transform; k.autocamScript = autoCam; k.animationPlayingScript = fighter;
			k.player = rider.transform; k.maincamera = cam.transform; k.carUserScript = control; k.root = pt;
		});
		G("EndGameScreen", 0.5f, 0.5f, 960, 640, false).gameObject.Add<EndGameScreen>();
		var high = Label("HighScore", 0, 0).guiText;
		high.enabled = false;
		high.gameObject.Add<HighScore>();
		// The retry button and the pause screen's main-menu button share one loading screen and
		// one loading text.
		G("RetryButtonRF", 0, 0.2f, 80, 80, false).gameObject.Add<RetryButtonRF>(r => { r.loadingScreen = loading; r.loadingText = loadingText; });
		G("Restart", 0.5f, 0.1f, 80, 80, false).gameObject.Add<Restart>();

		var pause = Picture("PauseButton", 0.95f, 0.92f, 60, 60);
		pause.Add<PauseButton>();
		var pulse = pause.Add<pauseScript>(p => p.playButton = pause.guiTexture);
		// Local helper for the pause-screen pictures: width and height are scaled from the 960x640
		// layout to the current screen, so an 80x80 button becomes 160x160 on a 1920x1280 screen;
		// each picture starts hidden and carries a PauseScreen.
		GUITexture Paused(string name, float x, float y, float w, float h) { var g = G(name, x, y, w * Screen.width / 960, h * Screen.height / 640, false); g.gameObject.Add<PauseScreen>(); return g; }
		var pauseScreen = Paused("PauseScreen", 0.5f, 0.5f, 960, 640);
		var pauseText = Label("PauseText", 0.5f, 0.75f).guiText;
		pauseText.enabled = false;
		pauseText.gameObject.Add<PauseScreenText>();
		// From x 0, as the end screen's inset is; on the pause screen it stands at 0.35 of the width.
		var home = Paused("MainMenuButton", 0, 0.4f, 80, 80);
		// On a 960-wide screen this adds 336 pixels to the inset's x.
		var homeInset = home.pixelInset; homeInset.x += 0.35f * Screen.width; home.pixelInset = homeInset;
		home.gameObject.Add<MainMenuButton>(m => { m.loadingScreen = loading; m.loadingText = loadingText; });
		var retry = Paused("PauseRestart", 0.65f, 0.4f, 80, 80);
		retry.gameObject.Add<Button_RetryRF>(b => { b.LoadingScreen = loading; b.LoadingGUIText = loadingText; b.textureGlow = Tex("PauseRestartGlow"); });
		Paused("Tutorial", 0.5f, 0.25f, 40, 40).gameObject.Add<Tutorial>(t => { t.check = Tex("Check"); t.uncheck = Tex("Uncheck"); });
		var resume = Paused("ResumeButton", 0.5f, 0.4f, 80, 80).gameObject;
		resume.Add<ResumeButton>();
		// resumeButtonMain gets the pause screen, the restart and home pictures, the pause
		// button's pauseScript and the paused label, with the glow textures ordered ResumeGlow
		// then ResumeButton.
		resume.Add<resumeButtonMain>(r => { r.pauseScreen = pauseScreen; r.RestartButton = retry; r.HomeButton = home; r.pauseScript = pulse; r.gamePaused = pauseText; r.GUITextureGlow = new[] { Tex("ResumeGlow"), Tex("ResumeButton") }; });
		Extras.FightLevel();
	}
}
