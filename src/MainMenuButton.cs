/*
 * A main-menu button that appears on the end screen. Clicking it plays a sound, restores time,
 * shows the loading screen and loads FirstScene.
 */
using UnityEngine;

public class MainMenuButton : MonoBehaviour {

	public bool changePos;
    private void OnMouseDown () {
		AudioControllingScriptRF.audioControlling.ControllingAudio(ConstantScriptRF.BUTTONCLICK);
		// Time.timeScale carries across scene loads, so a paused value of 0 is cleared here.
		Time.timeScale = 1f;
		loadingScreen.enabled = true;
		loadingText.enabled = true;
		loadingText.text = ConstantStringsRF.Loading_Text;
		Application.LoadLevel("FirstScene");
    }
	
	void Update () {
		if(AnimationPlayingRF.displayEndScreen){
			guiTexture.enabled = true;
			// Unless changePos is set, moves the button to a scaled bottom-left rectangle.
			if(!changePos){
				guiTexture.pixelInset = new Rect(30*AdjustGUI.wmult,-11*AdjustGUI.hmult,80*AdjustGUI.wmult,80*AdjustGUI.hmult);
			}
			
		}
	}
	
	public GUITexture loadingScreen;
	public GUIText loadingText;
}
