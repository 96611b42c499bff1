/*
 * A pause button that works only during normal play with no alert. It shows an ad, mutes music and
 * stops time.
 */
using UnityEngine;

public class PauseButton : MonoBehaviour {

    private void OnMouseDown () {
        
		if(Constant_InitRF.gameState == 0 && !HitWallsRF.isAlertActived){
			JCBridge.LaunchAdInterstitial();
	        AudioControllingScriptRF.audioControlling.ControllingAudio(ConstantScriptRF.BUTTONCLICK);
			JCBridge.EnableMusic(false);
			JCBridge.GamePaused();
	
			AnimationPlayingRF.pause = true;
			// Saves the current time scale into pauseScript before freezing.
			pauseScript.TimeScaleBackUp = Time.timeScale;
			Time.timeScale = 0;
	
			
			print("..Pause");
			
		}
    }
		
	void Update () {
		
		if(AnimationPlayingRF.gameOver){
			guiTexture.enabled = false;
		}else{
			guiTexture.enabled = true;
		}
		
		// Forces time to stay at 0 every frame while paused, even if other code resets it.
		if(AnimationPlayingRF.pause){
			Time.timeScale = 0;
		}
		
	}
}
