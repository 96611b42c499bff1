// Builder of the rider and weapon selection scene (Select_Mission, the cover flow). Orthographic camera:
// 64 pixels a world unit on 960x640. The weapon cards (WeaponRF's slots 0-5) are 3 units apart, card 0
// centred; the card row pans with DetectSimplePan, the strip below it with DetectSimplePanRF.
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using ca.NorsaVik.CoverFlow;
using TouchScript.Gestures.Simple;
using static Build;

public static class Selection
{
	public static void SelectMission()
	{
		// The camera sits at z -10, in front of the scene objects built at z 0, so they fall
		// inside its view.
		var cam = Obj("Main Camera", null, 0, 0, -10);
		// Unity's Camera.main finds the camera through the MainCamera tag.
		cam.tag = "MainCamera";
		// With orthographicSize 5 the view is 10 units high, so 640 pixels / 10 = 64 pixels a
		// unit, and 960 / 64 = 15 units wide.
		cam.Add<Camera>(c => { c.orthographic = true; c.orthographicSize = 5; });
		var flow = Obj("CoverFlow");
		// The six cards are children of the cover flow, created in index order, so items[i] is
		// Card i.
		flow.Add<FlowView>(f => f.items = Enumerable.Range(0, 6).Select(i => Obj("Card" + i, flow.transform).transform).ToArray());
		// A width of 15 covers the full 15-unit screen width. The box collider that PanArea adds
		// gives the pan gesture something to hit.
		PanArea(flow, 15, 3).Add<DetectSimplePan>();
		// Centred at y -3.5 with height 2, this strip spans y -4.5 to -2.5. That keeps it above
		// the bottom edge at -5 and clear of the card row's area, which runs from y -1.5 to 1.5.
		PanArea(Obj("SwipeArea", null, 0, -3.5f), 15, 2).Add<DetectSimplePanRF>();

		// Add returns the component, so .gameObject gets the bike back to serve as the parent of
		// its parts.
		var bike = Obj("Bike", null, 0, 3).Add<RotateBike>().gameObject;
		Renderer Part(string name) => Obj(name, bike.transform).Add<MeshRenderer>();
		Picture("ChangeColorButton", 0.85f, 0.85f, 80, 80).Add<ChangeColorRF>(c =>
		{
			c.PlayerCarColor_L = Texs("BikeColor", 5); c.CharacterColor = Texs("RiderColor", 5);
			// The body's renderer sits on the bike object itself, while each tyre and rider part
			// gets a child object of its own with a separate renderer.
			c.PlayerBikeRenderer = bike.Add<MeshRenderer>(); c.PlayerBikeRenderer_tyre1 = Part("FrontTyre"); c.PlayerBikeRenderer_tyre2 = Part("BackTyre");
			c.characterRenderer1 = Part("RiderBody"); c.characterRenderer2 = Part("RiderHead");
		});

		var ui = Obj("Canvas").Add<Canvas>().transform;
		var video = Obj("WatchVideo", ui, 480, 60);
		video.Add<RawImage>(r => { r.texture = Tex("WatchVideo"); r.rectTransform.sizeDelta = new Vector2(200, 60); });
		video.Add<ButtonWatchVideo>(b => { b._text = Obj("WatchVideoText", video.transform).Add<Text>(); b._distext = Obj("WatchVideoDes", video.transform, 0, 50).Add<Text>(); });

		var overlay = Picture("TransparentScreen", 0.5f, 0.5f, 960, 640);
		// The full-screen overlay starts hidden. The restore button receives both its texture and
		// its object.
		overlay.guiTexture.enabled = false;
		var restore = Picture("RestoreButton", 0.1f, 0.9f, 120, 60);
		// normaltexture is read back from the button's own texture, so that texture must be a
		// Texture2D or the cast fails.
		restore.Add<RestoreButton_Script>(r => { r.normaltexture = (Texture2D)restore.guiTexture.texture; r.GlowTexture = Tex("RestoreButtonGlow"); r.TransparentScreen = overlay.guiTexture; r.DisableTouch = overlay; });

		var loading = Picture("LoadingScreen", 0.5f, 0.5f, 960, 640).guiTexture;
		var loadingText = Label("LoadingText", 0.5f, 0.5f).guiText;
		// The loading screen and its text start hidden and are handed to the LoadScene component
		// on the Fight button.
		loading.enabled = loadingText.enabled = false;
		var fight = Picture("FightButton", 0.85f, 0.1f, 160, 80);
		fight.Add<LoadScene>(l => { l.ResumeButton = fight.guiTexture; l.loadingScreen = loading; l.loadingText = loadingText; });

		Prefabs.AudioRF();
		Obj("AdLoaderRF").Add<InstantiateAdRF>(a => a.Ad_Mob = Prefabs.AdManager());
		var ball = Obj("Ball", null, 0, -2);
		ball.Add<Rigidbody>(); ball.Add<Ball>(); ball.Add<BallUserControl>();
		// The ball is built first so that the spotlight can target its transform.
		Obj("Spotlight", null, 0, 4, -6).Add<SmoothLookAt>(s => s.Target = ball.transform);
		Obj("Ads").Add<AdsScript>();
		Picture("LeaderboardButton", 0.1f, 0.75f, 80, 80).Add<GameCenter_Listener>();
	}

	static GameObject PanArea(GameObject go, float w, float h)
	{
		// A depth of 1 gives the box thickness along z. Width and height are in world units.
		go.Add<BoxCollider>(b => b.size = new Vector3(w, h, 1));
		go.Add<SimplePanGesture>();
		return go;
	}

}
