/*
 * Runs a checkbox bound to the static AnimationPlayingRF.showThisAgain flag; Update reads the flag
 * every frame, so a change made by any other script also shows here.
 */
using UnityEngine;

public class Tutorial : MonoBehaviour {
	
	public Texture2D check;
	public Texture2D uncheck;
	
	
    private void OnMouseDown () {
        AudioControllingScriptRF.audioControlling.ControllingAudio(ConstantScriptRF.BUTTONCLICK);
		// Each click flips showThisAgain, and Update swaps the check texture to match.
		if(AnimationPlayingRF.showThisAgain)
		{
			AnimationPlayingRF.showThisAgain = false;
		}else if (!AnimationPlayingRF.showThisAgain)
		{
			AnimationPlayingRF.showThisAgain = true;
		}
    }
	
	/// <summary>
	/// The texture is set from the flag each frame rather than on click, so the checkbox stays in
	/// step with the flag.
	/// </summary>
	void Update () {
	    if(AnimationPlayingRF.showThisAgain){
			guiTexture.texture = check;
		}
		else{
			guiTexture.texture = uncheck;
		}
	}
}
