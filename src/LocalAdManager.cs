/*
 * Persistent singleton that keeps ads loaded through the GoogleMobileAd plugin: a banner and
 * interstitials unless the saved ads-removed flag is set, and rewarded videos always. Every 15
 * seconds Update retries loading whatever is missing, and plugin callbacks update two flags that
 * stop duplicate load requests. Other code triggers ads through JCBridge events, and reward
 * results are reported back through JCBridge.rewardVideoStatus. Only the surviving instance
 * unsubscribes in OnDestroy.
 */
using UnityEngine;

public class LocalAdManager : MonoBehaviour 
{
	private GoogleMobileAdBanner banner1;
	/// <summary>
	/// 1 while a rewarded video is loading, loaded or playing. Only 0 lets LoadRewardVideoAd
	/// request again.
	/// </summary>
	private int isVideoActived;
	private float _time;
	private int INVOKE_REWARD_AD_TIME;
	/// <summary>
	/// Set by the loaded callback and cleared on a failed load or when the ad closes.
	/// </summary>
	private int isInterstitialActived;
	public enum BannerPos{LowerCenter,LowerLeft,LowerRight,UpperCenter,UpperLeft,UpperRight,none};
	public BannerPos bannerPos;
	/// <summary>
	/// Holds the first instance to wake; later copies destroy themselves.
	/// </summary>
	static LocalAdManager instance = null;
	// Use this for initialization
	void Awake () 
	{
		JCBridge.IS_ADS_REMOVED = "isAdsRemoved";
		// A missing PlayerPrefs key reads as 0, which means ads are shown.
		JCBridge.isAdsRemovedVal = PlayerPrefs.GetInt(JCBridge.IS_ADS_REMOVED);

		if (!GoogleMobileAd.IsInited) {
			GoogleMobileAd.Init();
		}	
		
		if (JCBridge.isAdsRemovedVal != 0) {
			if(banner1!=null)
				DestroyBannerAd ();
		}
		// The singleton check comes after plugin init and the flag read, so a duplicate still does
		// both before destroying itself and returning.
		if (instance == null) {
			instance = this;
			DontDestroyOnLoad (this.gameObject);
		} else {
			Destroy(this.gameObject);
			return;
		}

		// Seconds between periodic load retries in Update.
		INVOKE_REWARD_AD_TIME = 15;

		


		// The banner, interstitial and remove-ads subscriptions are set up only while ads are not
		// removed. Rewarded video is offered either way.
		if (JCBridge.isAdsRemovedVal == 0) {
			CreateBannerAd ();
			LoadInterstitialAd ();
			SubscribeToRemoveAdsEvent ();
			SubscribeToAdsEvents ();

		}	
		SubscribeToRewardAdsEvents ();
		LoadRewardVideoAd ();
	}

	void Start()
	{
		if (GoogleMobileAd.IsInited) {
			// Registers these device ids as test devices once the plugin is initialised.
			GoogleMobileAd.AddTestDevices(new string[]{
				"TEST_DEVICE_ID_1",
				"TEST_DEVICE_ID_2",
				"TEST_DEVICE_ID_3",
				"TEST_DEVICE_ID_4"}); 
		}

	}
	void Update()
	{

		// Frame time accumulates. After 15 s it resets and reloads anything missing, and the
		// banner is created only if banner1 is null.
		_time += Time.deltaTime;

		if (_time > INVOKE_REWARD_AD_TIME) {
			_time = 0;
			LoadRewardVideoAd ();
			if(JCBridge.isAdsRemovedVal == 0){
				LoadInterstitialAd ();
				CreateBannerAd ();
			}
		}

	}
 


   void SubscribeToAdsEvents(){
		GoogleMobileAd.OnInterstitialLoaded += OnInterstitialLoaded;
		GoogleMobileAd.OnInterstitialFailedLoading += OnInterstitialFailedLoading; 
		GoogleMobileAd.OnInterstitialClosed += OnInterstitialClosed;
		JCBridge.OnLaunchAdInterstitial += ShowInterstitialAd;
	}


	void SubscribeToRemoveAdsEvent(){
		JCBridge.OnRemoveAds += DestroyBannerAd;
	}


	void SubscribeToRewardAdsEvents()
	{
		GoogleMobileAd.OnRewardedVideoLoaded += OnRewardedVideoLoaded;
		GoogleMobileAd.OnRewarded += OnRewarded;
		GoogleMobileAd.OnRewardedVideoAdClosed += OnRewardedVideoAdClosed;
		GoogleMobileAd.OnRewardedVideoAdFailedToLoad += OnRewardedVideoAdFailedToLoad;
		GoogleMobileAd.OnRewardedVideoStarted += OnRewardedVideoStarted;
		GoogleMobileAd.OnRewardedVideoAdOpened += OnRewardedVideoAdOpened;
		JCBridge.OnLaunchRewardVideoAd += ShowRewardVideoAd;
	}

	
	void CreateBannerAd(){

		// BannerPos.none creates no banner, and an existing banner is not recreated. The switch
		// maps each position to the matching TextAnchor, starting from UpperCenter.
		if (banner1 == null && bannerPos != BannerPos.none) {
			TextAnchor anchor = TextAnchor.UpperCenter;
			switch (bannerPos) {
			case BannerPos.LowerCenter:
				anchor = TextAnchor.LowerCenter;
				break;
			case BannerPos.LowerLeft:
				anchor = TextAnchor.LowerLeft;
				break;
			case BannerPos.LowerRight:
				anchor = TextAnchor.LowerRight;
				break;
			case BannerPos.UpperCenter:
				anchor = TextAnchor.UpperCenter;
				break;
			case BannerPos.UpperLeft:
				anchor = TextAnchor.UpperLeft;
				break;
			case BannerPos.UpperRight:
				anchor = TextAnchor.UpperRight;
				break;		
			}
			banner1 = GoogleMobileAd.CreateAdBanner (anchor, GADBannerSize.SMART_BANNER);
			print ("....banner1" + banner1);
		}

	}

	
	/// <summary>
	/// Requests an interstitial only when none has been reported loaded and the plugin has none
	/// ready.
	/// </summary>
	void LoadInterstitialAd(){
		if (isInterstitialActived == 0) {	
			if (!GoogleMobileAd.IsInterstitialReady) {
				GoogleMobileAd.LoadInterstitialAd ();	
			}

		}

	}

	void OnInterstitialLoaded(){
		isInterstitialActived = 1;
	}

	void OnInterstitialFailedLoading(){
		isInterstitialActived = 0;
	}

	/// <summary>
	/// Called through JCBridge.OnLaunchAdInterstitial. If no ad is ready it starts a load instead,
	/// so that request shows nothing.
	/// </summary>
	void ShowInterstitialAd(){
		if (JCBridge.isAdsRemovedVal == 0) {

			if (GoogleMobileAd.IsInterstitialReady) {
				GoogleMobileAd.ShowInterstitialAd ();
			} else {
				LoadInterstitialAd ();
			}
		}	
	}


	/// <summary>
	/// After closing, clear the flag and load the next one.
	/// </summary>
	void OnInterstitialClosed(){
		isInterstitialActived = 0;
		LoadInterstitialAd ();
	}


	/// <summary>
	/// The flag is set before the request so that repeated calls during the load do not request
	/// again. Only the fail and close callbacks reset it.
	/// </summary>
	void LoadRewardVideoAd(){
		if (isVideoActived == 0) {		
			if (!GoogleMobileAd.IsRewardedVideoReady) {
				isVideoActived = 1;
				GoogleMobileAd.LoadRewardedVideo ();	
			}

			
		}
	}
	
	void OnRewardedVideoLoaded()
	{
		isVideoActived = 1;
		Debug.Log("*********OnRewardedVideoLoaded");
	}
	void OnRewardedVideoAdFailedToLoad(int i)
	{
		isVideoActived = 0;
		Debug.Log("*********OnRewardedVideoAdFailedToLoad");
	}

	/// <summary>
	/// Called through JCBridge.OnLaunchRewardVideoAd. If no video is ready, the call only starts a
	/// load and nothing plays.
	/// </summary>
	void ShowRewardVideoAd(){
		
		if (GoogleMobileAd.IsRewardedVideoReady) {
			print("........RewardedVideoReadyToShow");
			GoogleMobileAd.ShowRewardedVideo();
		} else {
			print("........LoadRewardAdAndShow");
			LoadRewardVideoAd();
		}
	}

	void OnRewardedVideoAdOpened()
	{
		isVideoActived = 1;
	}

	void OnRewardedVideoStarted(){
		isVideoActived = 1;
	}

	/// <summary>
	/// Marks SUCCESS; the close callback turns this into REWARDED.
	/// </summary>
	void OnRewarded(string str,int i)
	{
		Debug.Log("*********OnRewarded");
		JCBridge.rewardVideoStatus = JCBridge.RewardVideoStatus.SUCCESS;
	}

	
	/// <summary>
	/// On close, SUCCESS becomes REWARDED and any other status becomes SKIPPED, and off mobile
	/// platforms the reward is always granted. Resetting the timer delays the periodic retry, while
	/// the next video starts loading at once.
	/// </summary>
	void OnRewardedVideoAdClosed()
	{
		
		Debug.Log("*********OnRewardedVideoAdClosed");
		if (!Application.isMobilePlatform) {
			JCBridge.rewardVideoStatus = JCBridge.RewardVideoStatus.SUCCESS;
		}
		if (JCBridge.rewardVideoStatus == JCBridge.RewardVideoStatus.SUCCESS) {
			JCBridge.rewardVideoStatus = JCBridge.RewardVideoStatus.REWARDED;
		} else {
			JCBridge.rewardVideoStatus = JCBridge.RewardVideoStatus.SKIPPED;
		}

		_time = 0; 
		isVideoActived = 0;
		LoadRewardVideoAd ();	
	}




	/// <summary>
	/// Hooked to JCBridge.OnRemoveAds. It destroys the banner by id and clears the reference so
	/// that CreateBannerAd could make a new one.
	/// </summary>
	void DestroyBannerAd(){

		if (banner1!=null) {

			Debug.Log ("REmoveAdssDestroyed..............");	
			GoogleMobileAd.DestroyBanner (banner1.id);	
			banner1 = null;


		}else{
			print ("Already DestroyBannerAd");
		
		}
	}

	void OnDestroy(){

		// Only the singleton unsubscribes; a duplicate returned from Awake before subscribing to
		// anything.
		if (instance == this) {
			Debug.Log ("ON DESTROY CALLED : Destroy LocaladManager..............");

			//interstitial
			GoogleMobileAd.OnInterstitialLoaded -= OnInterstitialLoaded;
			GoogleMobileAd.OnInterstitialFailedLoading -= OnInterstitialFailedLoading; 
			GoogleMobileAd.OnInterstitialClosed -= OnInterstitialClosed;



			//rewardvideo
			GoogleMobileAd.OnRewardedVideoLoaded -= OnRewardedVideoLoaded;
			GoogleMobileAd.OnRewarded -= OnRewarded;
			GoogleMobileAd.OnRewardedVideoAdClosed -= OnRewardedVideoAdClosed;
			GoogleMobileAd.OnRewardedVideoAdFailedToLoad -= OnRewardedVideoAdFailedToLoad;
			GoogleMobileAd.OnRewardedVideoStarted -= OnRewardedVideoStarted;
			GoogleMobileAd.OnRewardedVideoAdOpened -= OnRewardedVideoAdOpened;
			JCBridge.OnLaunchAdInterstitial -= ShowInterstitialAd;
			JCBridge.OnLaunchRewardVideoAd -= ShowRewardVideoAd;
			
			
			JCBridge.OnRemoveAds -= DestroyBannerAd;	
				}else {
			print ("Destroy new copy of LocaAdManger");
		}
		
	}

}
