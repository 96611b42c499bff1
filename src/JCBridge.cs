using System;
using UnityEngine;

/// <summary>
/// The game's bridge to the phone: ads (LocalAdManager answers the launch events and sets
/// rewardVideoStatus), key-pack purchases, leaderboards and music.
/// </summary>
public static class JCBridge
{
	public enum RewardVideoStatus { NO_DATA, SUCCESS, REWARDED, SKIPPED, ERROR }

	public static string strLastLevelPlayedRacing = "lastLevelPlayedRacing";
	public static string strLastLevelPlayedRoadFight = "lastLevelPlayedRoadFight";
	public static string strLastLevelPlayed = strLastLevelPlayedRacing;
	public static string IS_ADS_REMOVED = "isAdsRemoved";
	public static int isAdsRemovedVal;
	public static event Action OnLaunchAdInterstitial, OnLaunchRewardVideoAd, OnRemoveAds;
	public static RewardVideoStatus rewardVideoStatus;
	public static bool isTimeOver;
	public static int isLoading;
	/// <summary>
	/// The store's answer to inAppRequest: the request code when paid, -1 when not, 0 for none.
	/// </summary>
	public static int inAppResponse;
	private static int request;

	/// <summary>
	/// Key packs 1 to 4 are requested as codes 5 to 8 and bought at once from the store.
	/// </summary>
	public static int inAppRequest {
		get { return request; }
		set {
			request = value;
			inAppResponse = UM_InAppPurchaseManager.instance.Purchase("keys_pack_" + (value - 4)) ? value : -1;
		}
	}

	public static void LaunchAdInterstitial ()
	{
		if (OnLaunchAdInterstitial != null)
			OnLaunchAdInterstitial();
	}

	/// <summary>
	/// A new request: the status starts again from NO_DATA.
	/// </summary>
	public static void LaunchRewardVideoAd ()
	{
		rewardVideoStatus = RewardVideoStatus.NO_DATA;
		if (OnLaunchRewardVideoAd != null)
			OnLaunchRewardVideoAd();
	}

	/// <summary>
	/// Asks the phone for the music off while a crash, pause or continue offer is up, and on again after.
	/// </summary>
	public static void EnableMusic (bool enable)
	{
		Debug.Log("bridge music " + (enable ? "on" : "off"));
	}

	public static void GamePaused ()
	{
		Debug.Log("bridge game paused");
	}

	public static void EndGame ()
	{
		Debug.Log("bridge game ended");
	}

	public static void SubmitScore (int board, int score)
	{
		UM_GameServiceManager.Instance.SubmitScore(board, score);
	}

	public static void LaunchLeaderboards ()
	{
		UM_GameServiceManager.Instance.ShowLeaderBoardsUI();
	}
}
