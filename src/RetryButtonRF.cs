/*
 * A retry button that appears on the end screen at a scaled position. Clicking it plays a sound
 * and shows the loading screen with its text before loading a level.
 */
using UnityEngine;

public class RetryButtonRF : MonoBehaviour {
  	
    int rand;
	public GUITexture loadingScreen;
	public GUIText loadingText;

	int x = 370;
	int y = -5;
    private void OnMouseDown () {
        AudioControllingScriptRF.audioControlling.ControllingAudio(ConstantScriptRF.BUTTONCLICK);
		loadingScreen.enabled = true;
		loadingText.enabled = true;
		loadingText.text = ConstantStringsRF.Loading_Text;
        rand = UnityEngine.Random.Range(0, 0);
		if(rand == 0){
			
			// Reloads the level that is currently loaded.
			Application.LoadLevel(Application.loadedLevel);

		}else if(rand == 1){
			Application.LoadLevel("slope_level_2");
			
		}else if(rand == 2){
			Application.LoadLevel("slope_level_4");
			
		}else if(rand == 3){
			Application.LoadLevel("slope_level_6");
			
		}
		
    }
	void Update () {
		
		if(AnimationPlayingRF.displayEndScreen){
			guiTexture.enabled = true;
			// Places the button at x 380 and y -11, 80 by 80, all scaled by AdjustGUI's
			// multipliers.
			guiTexture.pixelInset = new Rect(380*AdjustGUI.wmult,-11*AdjustGUI.hmult,80*AdjustGUI.wmult,80*AdjustGUI.hmult);

		}
	}
}
