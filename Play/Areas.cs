// Builder of the level select scene (AreaScene): the level carousel on a canvas, the Monitor (loading screen,
// alert), the watch-video button prefab and the ad loader. AreaScene holds AkLevelScroll (racing and fight
// mode); AkLevelScroll1 and AkLevelScroll22 answer the same taps on the same screen, so each is built alone, in
// AreaScene1 and AreaScene22.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using static Build;

public static class Areas
{
	public static void AreaScene() => AreaScene(typeof(AkLevelScroll));

	/// <summary>The scene with the given carousel class; cards are half the screen apart, card 1 centred at x 0.</summary>
	public static void AreaScene(Type carousel)
	{
		Prefabs.Monitor();
		var ui = Obj("Canvas").Add<Canvas>().transform;
		var label = Obj("SelectLevelLabel", ui, 480, 600).Add<Text>();
		var video = Obj("WatchVideo", Prefabs.Holder()).Add<RawImage>(r => { r.texture = Tex("WatchVideo"); r.rectTransform.sizeDelta = new Vector2(160, 60); });
		video.gameObject.Add<RewardVideoButton>();
		Obj("AdLoader").Add<InstantiateAd>(a => a.Ad_Mob = Prefabs.AdManager());
		var strip = Obj("LevelStrip", ui, 0, 320).Add<RectTransform>(r => r.pivot = new Vector2(0, 0.5f));
		int n = carousel == typeof(AkLevelScroll22) ? Scenes.FightLevels : Scenes.RacingLevels;
		var c = strip.gameObject.AddComponent(carousel);
		foreach (var (f, v) in new (string, object)[] {
			("baseScreenSize", new Vector2(960, 640)), ("selectLevelLabel", label),
			("levelTextures", Enumerable.Range(1, n).Select(i => (Texture)Tex("Level" + i)).ToArray()),
			("starTextureEmpty", Tex("Stars0")), ("starTexture_1", Tex("Stars1")), ("starTexture_2", Tex("Stars2")), ("starTexture_3", Tex("Stars3")),
			("lockTexture", Tex("Lock")), ("greyOutTexture", Tex("GreyOut")), ("font", new Font("LevelFont")),
			("watchVideoButton", video.transform), ("_color", Color.white) })
			carousel.GetField(f)?.SetValue(c, v);
	}
}
