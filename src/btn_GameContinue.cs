using UnityEngine;

public partial class btn_GameContinue : MonoBehaviour {
	public ZoomingGUINew _zoomBtn;
	
	GUITexture _guiTexuture;
	
	public Texture[] textures;
	void Start () {
		_zoomBtn = GetComponent<ZoomingGUINew>();
		_guiTexuture = GetComponent<GUITexture>();
	}
	
	void Update()
	{
		// Each frame keeps the look in step with ad readiness: a flag of -1 and textures[1] when
		// no video is ready, a flag of 0 and textures[0] when one is.
		if (!GoogleMobileAd.IsRewardedVideoReady && _zoomBtn.flag != -1)
        {
		  _zoomBtn.flag = -1;
		  _guiTexuture.texture = textures[1];
		}
		else if (GoogleMobileAd.IsRewardedVideoReady && _zoomBtn.flag != 0)
        {
		  _zoomBtn.flag = 0;
		  _guiTexuture.texture = textures[0];
		}
	}

	void OnMouseUpAsButton () {
		// Checked again on release, because readiness can change between frames. Without a video the
		// continue is paid in keys.
		if(GoogleMobileAd.IsRewardedVideoReady)
			JCBridge.LaunchRewardVideoAd();
		else
			KeysManager.status = 2;

	}
}
