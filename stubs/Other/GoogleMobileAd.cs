// Stands in for the Google Mobile Ads plug-in (GoogleMobileAd, banners): loads succeed at once and every call is logged as "ads ...".
using System;
using UnityEngine;

public enum GADBannerSize { SMART_BANNER }

public class GoogleMobileAdBanner
{
	public int id { get; }
	internal GoogleMobileAdBanner(int id) { this.id = id; }
	public override string ToString() => "banner " + id;
}

public static class GoogleMobileAd
{
	public static bool IsInited { get; private set; }
	public static bool IsInterstitialReady { get; private set; }
	public static bool IsRewardedVideoReady { get; private set; }
	// Set by the host or a test: the next rewarded video is closed before its reward.
	public static bool SkipNextVideo;
	// Set by the host or a test: interstitial and video loads fail while set.
	public static bool Offline;
	static int lastBannerId;

	public static event Action OnInterstitialLoaded, OnInterstitialClosed, OnRewardedVideoLoaded, OnRewardedVideoAdClosed,
		OnRewardedVideoStarted, OnRewardedVideoAdOpened;
	public static event Action OnInterstitialFailedLoading;
	public static event Action<int> OnRewardedVideoAdFailedToLoad;
	public static event Action<string, int> OnRewarded;

	internal static void Reset()
	{
		IsInited = IsInterstitialReady = IsRewardedVideoReady = SkipNextVideo = Offline = false;
		lastBannerId = 0;
		OnInterstitialLoaded = OnInterstitialClosed = OnRewardedVideoLoaded = OnRewardedVideoAdClosed = OnRewardedVideoStarted =
			OnRewardedVideoAdOpened = OnInterstitialFailedLoading = null;
		OnRewardedVideoAdFailedToLoad = null;
		OnRewarded = null;
	}

	static void Log(string what) => Driver.Write("ads " + what);

	public static void Init()
	{
		IsInited = true;
		Log("init");
	}

	public static void AddTestDevices(string[] ids) => Log("test devices " + ids.Length);

	public static GoogleMobileAdBanner CreateAdBanner(TextAnchor anchor, GADBannerSize size)
	{
		var banner = new GoogleMobileAdBanner(++lastBannerId);
		Log("banner " + banner.id + " shown " + anchor + " " + size);
		return banner;
	}

	public static void DestroyBanner(int id) => Log("banner " + id + " removed");

	public static void LoadInterstitialAd()
	{
		if (Offline) { Log("interstitial failed"); OnInterstitialFailedLoading?.Invoke(); return; }
		IsInterstitialReady = true;
		Log("interstitial loaded");
		OnInterstitialLoaded?.Invoke();
	}

	public static void ShowInterstitialAd()
	{
		if (!IsInterstitialReady) return;
		IsInterstitialReady = false;
		// Here the interstitial is shown and closed in one call, so OnInterstitialClosed fires
		// before ShowInterstitialAd returns. With the real plug-in it fires only after the user
		// dismisses the ad.
		Log("interstitial shown");
		Log("interstitial closed");
		OnInterstitialClosed?.Invoke();
	}

	public static void LoadRewardedVideo()
	{
		if (Offline) { Log("video failed"); OnRewardedVideoAdFailedToLoad?.Invoke(0); return; }
		IsRewardedVideoReady = true;
		Log("video loaded");
		OnRewardedVideoLoaded?.Invoke();
	}

	public static void ShowRewardedVideo()
	{
		if (!IsRewardedVideoReady) return;
		IsRewardedVideoReady = false;
		bool skip = SkipNextVideo;
		SkipNextVideo = false;
		Log("video shown");
		OnRewardedVideoAdOpened?.Invoke();
		OnRewardedVideoStarted?.Invoke();
		if (!skip)
		{
			Log("video rewarded");
			OnRewarded?.Invoke("reward", 1);
		}
		Log("video closed" + (skip ? " before the reward" : ""));
		OnRewardedVideoAdClosed?.Invoke();
	}
}
