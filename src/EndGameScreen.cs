/*
 * Hides its GUITexture at start; once displayEndScreen is set, it requests an interstitial while
 * the texture is still disabled, then shows it.
 */
using UnityEngine;

public class EndGameScreen : MonoBehaviour {

	GUITexture endScreen;

	void Start () {	
		AnimationPlayingRF.displayEndScreen = false;
		endScreen = transform.GetComponent<GUITexture>();
		endScreen.enabled = false;
	}

	void Update () {
	  if(AnimationPlayingRF.displayEndScreen)
	  {
	    if(guiTexture.enabled == false)  // Playing Ad
	    {
	     JCBridge.LaunchAdInterstitial();
	    }
	    
        endScreen.guiTexture.enabled = true;
	  }
	}
}
