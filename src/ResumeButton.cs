/*
 * Clears the pause flag first so PauseButton stops forcing time to 0, then unmutes.
 */
using UnityEngine;

public class ResumeButton : MonoBehaviour {

	private void OnMouseDown () {
	    AnimationPlayingRF.pause = false;
	    Time.timeScale = 1f;
	    AudioControllingScriptRF.audioControlling.ControllingAudio(ConstantScriptRF.BUTTONCLICK);
		JCBridge.EnableMusic(true);
    }
	
	
}
