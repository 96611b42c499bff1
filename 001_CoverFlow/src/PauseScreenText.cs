using UnityEngine;

public class PauseScreenText : MonoBehaviour {

	void Start () {
	
	}
	
	void Update () {
		// The text's visibility follows the pause flag every frame.
		if(AnimationPlayingRF.pause){
			guiText.enabled = true;
	
		}
		
		else if(!AnimationPlayingRF.pause){
			guiText.enabled = false;
		}
	}
}
