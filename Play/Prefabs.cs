// The Monitor prefab that the menu, level-select and GameEssential scenes hold: a canvas with the HUD
// texts, the loading screen, the alert box, the crash door and the particle effect.
using UnityEngine;
using UnityEngine.UI;
using static Build;

public static class Prefabs
{
	static RawImage UiImage(string name, Transform parent) => Obj(name, parent).Add<RawImage>(r => r.texture = Tex(name));

	/// <summary>The holder of a scene's prefabs: inactive, so only their copies run.</summary>
	public static Transform Holder()
	{
		var holder = Obj("Prefabs");
		holder.SetActive(false);
		return holder.transform;
	}

	/// <summary>The LocalAdManager prefab that InstantiateAd / InstantiateAdRF copy once.</summary>
	public static Transform AdManager() => Obj("LocalAdManager", Holder()).Add<LocalAdManager>().transform;

	/// <summary>The fight mode's sound object.</summary>
	public static void AudioRF(string name = "AudioController")
	{
		var go = Obj(name);
		go.Add<AudioSource>(a => a.playOnAwake = false);
		go.Add<AudioControllingScriptRF>(a =>
		{
			a.hit = Clip("Hit"); a.enemyFall = Clip("EnemyFall"); a.playerFall = Clip("PlayerFall");
			a.buttonClick = Clip("ButtonClick"); a.bikeStart = Clip("BikeStart"); a.changeBike = Clip("ChangeBike");
		});
	}

	public static Monitor Monitor()
	{
		var root = Obj("Monitor").Add<Canvas>().transform;
		GameObject Hidden(string name) { var g = UiImage(name, root).gameObject; g.SetActive(false); return g; }
		var m = root.gameObject.Add<Monitor>();
		m.textLevelName = UiText("LevelName", root, 0, 600);
		m.textLevelNum = UiText("LevelNum", root, 0, 580);
		m.textDisKnockOut = UiText("KnockOutText", root, 0, 540);
		m.textDisTime = UiText("TimeText", root, 0, 500);
		m.textDisPosition = UiText("PositionText", root, 0, 460);
		m.tipText = UiText("TipText", root, 0, 40);
		m.fadeOutText = new[] { m.textLevelName, m.textLevelNum, m.tipText };
		m.fadeOutImages = new[] { UiImage("LevelBanner", root) };
		m.jumpButton = Obj("JumpButton", root, 880, 80).transform;
		m.loadingScreen = Hidden("Loading");
		m.alertBox = Hidden("AlertBox");
		m.alertHeading = UiText("AlertHeading", m.alertBox.transform, 0, 40);
		m.alertDescription = UiText("AlertDescription", m.alertBox.transform, 0, 0);
		m.door = Hidden("Door");
		m.particleEffect = Obj("ParticleEffect").Add<ParticleSystem>().transform;
		return m;
	}
}
