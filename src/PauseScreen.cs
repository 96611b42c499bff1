/*
 * Shows the pause overlay while paused, and hides it only outside gameState 2.
 */
using UnityEngine;

public class PauseScreen : MonoBehaviour {
	
	void Update () {
		if(AnimationPlayingRF.pause){
			guiTexture.enabled = true;
	
		}
		
		else if(!AnimationPlayingRF.pause && Constant_InitRF.gameState != 2){
			guiTexture.enabled = false;
		}
		
	}
}
