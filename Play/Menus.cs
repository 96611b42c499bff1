// Builders of the menu scenes: splash, main menu, language, help.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using static Build;

public static class Menus
{
	/// <summary>
	/// One share text serves both the Facebook and the Twitter button.
	/// </summary>
	const string ShareText = "Racing and fighting on my bike!";
	/// <summary>
	/// This list also fixes the flag texture names (Flag_ plus each entry) and the language scene's
	/// button order, so a new entry here adds both a flag texture name and another button.
	/// </summary>
	public static readonly string[] Languages = { "English", "French", "German", "Danish", "Dutch", "Italian", "Spanish", "Portuguese" };

	public static void Splash()
	{
		// The splash scene is just the MainScreen object and a full-screen 960x640 picture.
		Obj("MainScreen").Add<MainScreen>();
		Picture("Splash", 0.5f, 0.5f, 960, 640);
	}

	/// <summary>The main menu (also loaded as FirstScene). GUITexture insets are laid out for 480x320; AdjustGUI scales them.</summary>
	public static void FirstScreen()
	{
		Prefabs.Monitor();
		var loadingPic = Picture("LoadingScreen", 0.5f, 0.5f, 480, 320);
		var loading = loadingPic.guiTexture;
		// The loading picture and text start hidden and are shared by the fight and help buttons.
		loading.enabled = false;
		var loadingText = Label("LoadingText", 0.5f, 0.5f).guiText;
		loadingText.enabled = false;
		var back = Picture("Background", 0.5f, 0.5f, 480, 320);
		var logo = Picture("Logo", 0.5f, 0.85f, 200, 60);
		logo.Add<ButtonPress>(); logo.Add<WobbleEffect>();
		var fight = Picture("FightButton", 0.68f, 0.47f, 120, 50);
		// To_Load_SceneRF gets the fight button's current texture as its normal texture and
		// FightButtonGlow as its glow; Start_Mission gets the same glow and the same loading
		// screen and text.
		fight.Add<To_Load_SceneRF>(s => { s.loadingScreen = loading; s.loadingText = loadingText; s.playButton = fight.guiTexture; s.textureNormal = (Texture2D)fight.guiTexture.texture; s.textureGlow = Tex("FightButtonGlow"); });
		fight.Add<Start_Mission>(s => { s.LoadingScreen = loading; s.LoadingGUIText = loadingText; s.textureGlow = Tex("FightButtonGlow"); });
		fight.Add<ZoomingGUIButtonsRF>();
		var help = Picture("HelpButton", 0.9f, 0.3f, 50, 50);
		help.Add<Button_Help_loadRF>(s => { s.textureGlow = Tex("HelpButtonGlow"); s.loadingScreen = loading; s.loadingText = loadingText; });
		help.Add<ButtonPressed>(); help.Add<ZoomingGUIButtons>();
		var lang = Picture("LanguageButton", 0.1f, 0.3f, 50, 40);
		lang.Add<FirstScreenLanguageButton>(s => s.LanguageTexture = Flags());
		var gc = Picture("GameCenterButton", 0.9f, 0.55f, 50, 50);
		gc.Add<GameCenterButton>();
		var fb = Picture("FacebookButton", 0.08f, 0.88f, 40, 40);
		fb.Add<Facebook_Sharing>(f => { f.text = ShareText; f.textureForPost = Tex("SharePicture"); });
		var tw = Picture("TwitterButton", 0.2f, 0.88f, 40, 40);
		tw.Add<TwitterSharing>(t => { t.text = ShareText; t.textureForPost = Tex("SharePicture"); });
		var adjust = Obj("AdjustGUI").Add<AdjustGUI>(a =>
		{
			// These nine pictures, loading screen first, are the ones listed in AdjustGUI's
			// TextureArray; Pulse, created later, reaches AdjustGUI only through
			// decreasingWidthScript.adjust.
			a.TextureArray = new[] { loadingPic, back, logo, fight, help, lang, gc, fb, tw }.Select(g => g.GetComponent<GUITexture>()).ToArray();
			// An empty number-text array; loadingText is the only string text given.
			a.NumberTextArray1 = new GUIText[0];
			a.StringTextArray2 = new[] { loadingText };
			a.numberFont1 = a.numberFont2 = new Font("NumberFont");
			a.stringFont1 = a.stringFont2 = new Font("StringFont");
		});

		var ui = Obj("Canvas").Add<Canvas>().transform;
		// The two ButtonResponderCS buttons are told apart by buttonNumber: Restore is 1, Classic
		// is 2.
		Button<ButtonResponderCS>("RestoreButton", ui, 880, 590, 120, 60, b => b.buttonNumber = 1);
		Button<ButtonResponderCS>("ClassicButton", ui, 300, 300, 240, 100, b => b.buttonNumber = 2);
		Button<ButtonResponderLanguage>("FlagButton", ui, 70, 590, 80, 60, b => { b.buttonNumber = 100; b.textures = Flags(); });
		// For the toggles, the picture argument sets the normal texture (MusicOn, EffectsOn) and
		// heldTexture the off one; buttonNumber 1 is music and 2 is effects.
		Button<ButtonToggle>("MusicToggle", ui, 70, 60, 80, 80, b => { b.buttonNumber = 1; b.heldTexture = Tex("MusicOff"); }, "MusicOn");
		Button<ButtonToggle>("EffectsToggle", ui, 170, 60, 80, 80, b => { b.buttonNumber = 2; b.heldTexture = Tex("EffectsOff"); }, "EffectsOn");
		var laps = Obj("LapCount", ui, 800, 60).Add<Text>();
		laps.gameObject.Add<Gradient>();
		// n -1 makes LapMinus at x 720 and n 1 makes LapPlus at x 880, on either side of the lap
		// count at 800; each foreach iteration has its own n, so each lambda keeps its own sign,
		// and both buttons share totalLaps 5 and the same lap text.
		foreach (int n in new[] { -1, 1 })
			Button<ButtonResponderLaps>(n < 0 ? "LapMinus" : "LapPlus", ui, 800 + 80 * n, 60, 60, 60, b => { b.buttonNumber = n; b.totalLaps = 5; b.lapCountText = laps; });

		Obj("MusicPlayer").Add<MusicPlayingScript>(m => { m.bgMusic = Clip("MenuMusic"); m.blastEffect = Clip("Blast"); m.buttonEffect = Clip("ButtonClick"); });
		Obj("LiveObject").Add<LiveScript>();
		Prefabs.AudioRF();
		Obj("AdLoader").Add<InstantiateAd>(a => a.Ad_Mob = Prefabs.AdManager());
		var test = Obj("TestAds", ui, 480, 20).Add<TestAds>();
		// The TestAds object's Button calls that object's own ButtonDown on click.
		test.gameObject.Add<Button>().onClick.AddListener(test.ButtonDown);
		Obj("TestAds1").Add<TestAds1>();
		Obj("MenuBike", null, 0, -1, 5).Add<RotateBike>();
		Obj("Spinner", null, 2, 1, 5).Add<RotateCarRF>();
		Obj("Wheel", null, -2, 1, 5).Add<RotateContinuosBy>(r => r.rotationAmount = new Vector3(0, 0, -3));
		// The pulse picture is hidden when built and is handed the AdjustGUI built above.
		Picture("Pulse", 0.5f, 0.3f, 50, 50).Add<decreasingWidthScript>(d => { d.adjust = adjust; d.guiTexture.enabled = false; });
		Obj("PlayServices").Add<JSUseExample>();
	}

	/// <summary>One glowing GUITexture button a language (absolute insets: the glow takes the chosen one's inset).</summary>
	public static void Language()
	{
		Picture("Background", 0.5f, 0.5f, 960, 640);
		var caption = Label("SelectLanguage", 0.5f, 0.9f).guiText;
		// The glow starts at inset origin (0, 0), at 200x120, the same size as every language
		// button.
		var glow = Abs(Picture("Glow", 0, 0, 200, 120), 0, 0);
		for (int i = 0; i < Languages.Length; i++)
		{
			int n = i;
			// Four buttons per row, 220 apart from x 60, with rows 180 apart from y 340: Danish (n
			// 3) lands at (720, 340), Dutch (n 4) at (60, 160) and Portuguese (n 7) at (720, 160).
			Abs(Picture(Languages[n], 0, 0, 200, 120), 60 + 220 * (n % 4), 340 - 180 * (n / 4)).gameObject.Add<LanguageSceneButtonGlow>(b => { b.GlowButton = glow; b.MyNumber = n; b.SelectLangText = caption; });
		}
		BackButton();
	}

	/// <summary>Fight help (GUITexts) and racing help (uGUI texts), both back buttons.</summary>
	public static void Help()
	{
		Picture("Background", 0.5f, 0.5f, 960, 640);
		// Local helper: a horizontally centred GUIText at height y.
		GUIText L(string name, float y) => Label(name, 0.5f, y).guiText;
		Obj("HelpMenu").Add<Button_Help_menuRF>(h =>
		{
			h.GUIText_Help = L("HelpTitle", 0.92f); h.GUIText_Comeout = L("HelpAccelerate", 0.8f); h.GUIText_Shoot = L("HelpHit", 0.72f);
			h.GUIText_NextTarget = L("HelpTilt", 0.64f); h.GUIText_PreviousTarget = L("HelpBonus", 0.56f); h.GUIText_Aim = L("HelpAim", 0.48f);
		});
		var ui = Obj("Canvas").Add<Canvas>().transform;
		// Local helper: a uGUI Text on the help canvas at (x, y).
		Text T(string name, float x, float y) => Obj(name, ui, x, y).Add<Text>();
		Obj("RacingHelp").Add<HelpControlsButtonScript1>(h =>
		{
			h.parent = ui; h.HelpTitle_GUIText = T("RacingAim", 480, 260); h.Help4_GUIText = T("RacingTilt", 480, 220);
			h.accleraterGuiText = T("RacingAccelerate", 820, 120); h.BrakeGuiText = T("RacingBrake", 140, 120);
		});
		BackButton();
		// Help has two back buttons: the shared Back at the bottom left, and BackRF at the bottom
		// right with its own glow.
		Picture("BackRF", 0.92f, 0.08f, 100, 60).Add<Help_Back_ButtonRF>(b => b.textureGlow = Tex("BackRFGlow"));
		Prefabs.AudioRF();
	}

	static void BackButton() => Picture("Back", 0.08f, 0.08f, 100, 60).Add<HelpBack>(b => b.textureGlow = Tex("BackGlow"));

	static Texture2D[] Flags() => Languages.Select(l => Tex("Flag_" + l)).ToArray();

	/// <summary>
	/// Replaces only the inset's position with the absolute pixels (x, y), keeping the width and
	/// height that Picture gave it.
	/// </summary>
	static GUITexture Abs(GameObject go, float x, float y)
	{
		var g = go.guiTexture;
		g.pixelInset = new Rect(x, y, g.pixelInset.width, g.pixelInset.height);
		return g;
	}

	/// <summary>
	/// Builds a canvas button: a RawImage sized w by h whose texture is picture, or the object's
	/// own name when picture is null, then the listener T, which set configures and which is
	/// returned.
	/// </summary>
	static T Button<T>(string name, Transform canvas, float x, float y, float w, float h, Action<T> set, string picture = null) where T : ButtonListener
	{
		var go = Obj(name, canvas, x, y);
		go.Add<RawImage>(r => { r.texture = Tex(picture ?? name); r.rectTransform.sizeDelta = new Vector2(w, h); });
		return go.Add(set);
	}

}
