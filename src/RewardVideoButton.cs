using UnityEngine;

/// <summary>
/// Watch-video button on a locked level card: a click asks for a reward video, and when the video
/// rewards this card's request the level is unlocked, saved, and unlockFlag = 1 tells the level
/// strip (which sets 2 once it has shown it).
/// </summary>
public class RewardVideoButton : MonoBehaviour
{
	public int buttonNumber;
	/// <summary>
	/// 1 once the level is unlocked, so the card needs no button.
	/// </summary>
	public int isVideoWatched;
	public static int requestButtonNumber;
	public static int unlockFlag;

	void Start ()
	{
		if (isVideoWatched == 1)
			gameObject.SetActive(false);
	}

	void OnMouseUpAsButton ()
	{
		requestButtonNumber = buttonNumber;
		JCBridge.LaunchRewardVideoAd();
	}

	void Update ()
	{
		if (requestButtonNumber != buttonNumber)
			return;
		if (JCBridge.rewardVideoStatus == JCBridge.RewardVideoStatus.REWARDED) {
			JCBridge.rewardVideoStatus = JCBridge.RewardVideoStatus.NO_DATA;
			PlayerPrefs.SetInt((Monitor.gameType == Monitor.GameType.racing ? "Mission-" : "RFMission-") + buttonNumber, 1);
			isVideoWatched = 1;
			unlockFlag = 1;
			gameObject.SetActive(false);
		} else if (JCBridge.rewardVideoStatus == JCBridge.RewardVideoStatus.SKIPPED) {
			JCBridge.rewardVideoStatus = JCBridge.RewardVideoStatus.NO_DATA;
			requestButtonNumber = 0;
		}
	}
}
