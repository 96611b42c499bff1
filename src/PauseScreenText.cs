/*
 * Sets the pause text once, then shows it exactly while the game is paused.
 */
using UnityEngine;

public class PauseScreenText : MonoBehaviour {

	void Start () {
		guiText.text = ConstantStringsRF.Pause_String;
	
	}
	
	void Update () {
		if(AnimationPlayingRF.pause){
			guiText.enabled = true;
	
		}
		
		else if(!AnimationPlayingRF.pause){
			guiText.enabled = false;
		}
	}
}
