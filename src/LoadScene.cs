/*
 * Handles a button press: it plays a click sound, shows a loading screen and text, clears
 * AnimationPlayingRF.arrowFlag and loads a scene chosen by rand. JCBridge.isLoading is set to 0 in
 * Start and to 1 on press. On release, a coroutine pulses ResumeButton by alternately shrinking
 * and restoring its pixel inset for as long as that texture stays enabled.
 */
using System;
using UnityEngine;
using System.Collections;

[Serializable]
public class LoadScene : UnityEngine.MonoBehaviour {
	
	private int rand;

	public UnityEngine.GUITexture ResumeButton;
	
	public UnityEngine.GUITexture loadingScreen;
	
	public UnityEngine.GUIText loadingText;
	
	private float ConstantPercentage;
	
	private float height;
	
	private float width;
	
	private float ActualHeight;
	
	private float ActualWidth;
	
	private float ValueOfX;
	
	private float ValueOfY;
	
	private float ValueOfXAfter;
	
	private float ValueOfYAfter;
	
	public float TimeScaleBackUp;

	public LoadScene()
	{
		this.ConstantPercentage = 10;
	}

	public virtual void Start()
	{
        JCBridge.isLoading = 0;
	}

	public virtual void OnMouseDown()
	{
        AudioControllingScriptRF.audioControlling.ControllingAudio(ConstantScriptRF.BUTTONCLICK);
		// Random.Range with equal int bounds returns that bound, so rand is always 1 and the
		// branch that loads "slope_level_2" runs.
		rand = UnityEngine.Random.Range(1, 1);
		// The loading screen and text are switched on before LoadLevel is called.
		this.loadingScreen.enabled = true;
		JCBridge.isLoading = 1;
		this.loadingText.enabled = true;
		this.loadingText.text = ConstantStringsRF.Loading_Text;
		AnimationPlayingRF.arrowFlag = false;
		if (rand == 0)
		{
			UnityEngine.Application.LoadLevel("RoadFight_1");
		}
		else if (rand == 1)
		{
			UnityEngine.Application.LoadLevel("slope_level_2");
		}
		else if (rand == 2)
		{
			UnityEngine.Application.LoadLevel("slope_level_4");
		}
		else if (rand == 3)
		{
			UnityEngine.Application.LoadLevel("slope_level_6");
		}
	}

	public virtual void OnMouseUp()
	{
		StartCoroutine(this.resumeButtonAnimationPlay());
	}

	public virtual System.Collections.IEnumerator resumeButtonAnimationPlay()
	{
		// Each pass shrinks the inset around an offset origin, waits, then restores ValueOfX,
		// ValueOfY, ActualWidth and ActualHeight; disabling ResumeButton ends the loop after the
		// current pass.
		while (this.ResumeButton.enabled)
		{
			UnityEngine.Rect inset = this.ResumeButton.GetComponent<UnityEngine.GUITexture>().pixelInset;
			inset.x = inset.x - this.ValueOfXAfter;
			inset.y = inset.y - this.ValueOfYAfter;
			inset.x = this.ValueOfX + this.width / 2;
			inset.y = this.ValueOfY + this.height / 2;
			inset.height = inset.height - this.height;
			inset.width = inset.width - this.width;
			this.ResumeButton.GetComponent<UnityEngine.GUITexture>().pixelInset = inset;
			// A wait this short resumes on a later frame, so each half of the pulse lasts about
			// one frame.
			yield return new UnityEngine.WaitForSeconds(0.000005f);
			inset = this.ResumeButton.GetComponent<UnityEngine.GUITexture>().pixelInset;
			inset.x = this.ValueOfX;
			inset.y = this.ValueOfY;
			inset.height = this.ActualHeight;
			inset.width = this.ActualWidth;
			this.ResumeButton.GetComponent<UnityEngine.GUITexture>().pixelInset = inset;
			yield return new UnityEngine.WaitForSeconds(0.00005f);
		}
	}
}
