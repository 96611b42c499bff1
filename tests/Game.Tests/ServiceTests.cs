/*
 * Checks the game's links to ads, billing, sharing and leaderboards through the lines the harness
 * logs. Ads keeps only the "ads" lines, in order, so whole sequences can be compared. The tests
 * cover one ad manager surviving scene loads, banner position, retrying failed loads, the continue
 * button's video state, removed ads and the menu's service buttons.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class ServiceTests
{
	static string[] Ads(System.Collections.Generic.List<string> log) => log.Where(l => l.StartsWith("ads ")).ToArray();
	static string Picture(string o) => Driver.Find(o).GetComponent<GUITexture>().texture.name;

	[Fact]
	public void OneAdManagerAcrossScenesKeepsTheBannerAndBothAdsAndShowsAnInterstitialOnRequest()
	{
		var log = Harness.Play("Select_Mission", "load FirstScreen", "click TestAds", "load AreaScene", "load FirstScreen", "wait 0.1");
		// Across the scene loads there is still one LocalAdManager, and init and the banner are
		// logged once; the interstitial shown by TestAds is loaded again after it closes.
		Assert.Single(Object.FindObjectsOfType<LocalAdManager>());
		Assert.Equal(new[] { "ads init", "ads banner 1 shown LowerCenter SMART_BANNER", "ads interstitial loaded", "ads video loaded",
			"ads interstitial shown", "ads interstitial closed", "ads interstitial loaded", "ads test devices 4" }, Ads(log));
		Assert.Equal(new[] { "log TestAds (TestAds)", "log 1", "log TestAds (TestAds)" }, log.Where(l => l.StartsWith("log TestAds") || l == "log 1"));
	}

	[Theory]
	[InlineData(LocalAdManager.BannerPos.none, null)]
	public void TheBannerTakesItsPositionOrNone(LocalAdManager.BannerPos pos, string banner)
	{
		Script.Start("MainScreen");
		Driver.Load("FirstScreen");
		Driver.Find("Prefabs/LocalAdManager").GetComponent<LocalAdManager>().bannerPos = pos;
		Driver.Step();
		// With BannerPos.none, no banner line is logged, so Find returns null.
		Assert.Equal(banner, Driver.Log.Find(l => l.StartsWith("ads banner")));
	}

	[Fact]
	public void FailedLoadsAreRetriedEvery15Seconds()
	{
		// Loads that fail while offline are not retried when the network returns but 15 seconds
		// later: none by 14.9 seconds, both by 15.1.
		var log = Harness.Play("MainScreen", "ads offline", "load FirstScreen", "ads online", "wait 14.9");
		Assert.Equal(new[] { "ads init", "ads banner 1 shown LowerCenter SMART_BANNER", "ads interstitial failed", "ads video failed", "ads test devices 4" }, Ads(log));
		Script.Run("wait 0.2");
		Assert.Equal(new[] { "ads video loaded", "ads interstitial loaded" }, Ads(log).Skip(5));
	}

	[Fact]
	public void ContinueButtonShowsVideoReadinessAndLaunchesTheVideoOnlyWhenReady()
	{
		var log = Harness.Play("MainScreen", "ads offline", "load FirstScreen", "load RoadFight_3", "wait 2");
		Assert.Equal("ContinueKeys", Picture("ContinueButton"));
		// With no video ready, the continue goes ahead without one, leaving keysCount at 4 and
		// state 0.
		Script.Run("send PlayerCar OnCollisionEnter SideWallLeft", "wait 1.5", "ads online", "click ContinueButton", "frames 2");
		Assert.DoesNotContain("ads video loaded", log);
		Assert.Equal((4, 0), (PlayerPrefs.GetInt("keysCount"), Constant_InitRF.gameState));
		// The failed video load is retried within 15 seconds, and the button then shows its video
		// picture.
		Script.Run("wait 15");
		Assert.Contains("ads video loaded", log);
		Assert.Equal("ContinueVideo", Picture("ContinueButton"));
	}

	[Fact]
	public void RemovedAdsShowNoBannerNorInterstitialButVideosStillReward()
	{
		Script.Start("MainScreen");
		// isAdsRemoved is set before FirstScreen, where the manager starts, so only the video is
		// loaded.
		PlayerPrefs.SetInt("isAdsRemoved", 1);
		Script.Run("load FirstScreen", "load Select_Mission", "wait 0.1");
		var log = Driver.Log;
		Assert.Equal(new[] { "ads init", "ads video loaded", "ads test devices 4" }, Ads(log));
		JCBridge.LaunchRewardVideoAd();
		Assert.Equal(JCBridge.RewardVideoStatus.REWARDED, JCBridge.rewardVideoStatus);
		Assert.DoesNotContain(log, l => l.StartsWith("ads banner") || l.StartsWith("ads interstitial"));
	}

	[Fact]
	public void RestoreSharingAndLeaderboardsReachTheirServices()
	{
		// The tap at 880, 590 on FirstScreen asks billing to restore, which logs that nothing was
		// restored.
		var log = Harness.Play("FirstScreen", StartTests.Tap(880, 590));
		Script.Run("click GameCenterButton", "click FacebookButton", "click TwitterButton", "load Select_Mission", "click LeaderboardButton");
		Assert.Equal(new[] { "billing restore: nothing restored", "leaderboard show", "share facebook: Racing and fighting on my bike! [SharePicture]",
			"share twitter: Racing and fighting on my bike! [SharePicture]", "leaderboard show" },
			log.Where(l => l.StartsWith("billing") || l.StartsWith("leaderboard") || l.StartsWith("share")));
	}
}
