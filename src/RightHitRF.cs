/*
 * Runs a punch button as a GUI texture for both hands at once. Start caches the button's inset,
 * and Flashing uses that cache to pulse the button smaller and back. A tap or click sets the
 * shared static hitRight and hitLeft flags on AnimationPlayingRF for half a second. Update reads
 * those flags, and the punch scripts' contact flags, to hide the button or choose its glow, faded
 * or ready texture.
 */
using System;
using UnityEngine;
using System.Collections;

[Serializable]
public class RightHitRF : MonoBehaviour
{
	public Texture2D fadeGlow;

	public Texture2D fadeOut;

	public Texture2D fadeIn;

	public GUITexture playButton;

	private Texture2D textureNormal;

	public bool endFlash;

	public PunchHitRF punchHitScriptL;

	public PunchHitRF punchHitScriptR;

	/// <summary>
	/// Share of the button's size, as a percentage, that the pulse shrinks it by: 10 turns a 200 px
	/// wide button into a 20 px width step.
	/// </summary>
	private float ConstantPercentage = 10f;

	private float height;

	private float width;

	private float ActualHeight;

	private float ActualWidth;

	private float ValueOfX;

	private float ValueOfY;

	[NonSerialized]
	public static object TimeScaleBackUp;

	public virtual void Start()
	{
		// Start must run before Flashing, because Flashing lerps toward the origin and size cached
		// here; a 200 by 80 inset gives width 20 and height 8.
		textureNormal = (Texture2D)guiTexture.texture;
		ValueOfX = playButton.guiTexture.pixelInset.x;
		ValueOfY = playButton.guiTexture.pixelInset.y;
		ActualHeight = playButton.guiTexture.pixelInset.height;
		ActualWidth = playButton.guiTexture.pixelInset.width;
		height = playButton.guiTexture.pixelInset.height * ConstantPercentage / 100f;
		width = playButton.guiTexture.pixelInset.width * ConstantPercentage / 100f;
	}

	/// <summary>
	/// Each pass shrinks the inset toward its centre, waits 0.1 s, then eases it back toward the
	/// cached rect, until endFlash is set.
	/// </summary>
	public virtual IEnumerator Flashing()
	{
		while (!endFlash)
		{
			// Lerp factor 10 * deltaTime moves a set share of the gap each step, e.g. 0.2 at 0.02
			// s; shifting x by half the width shrink keeps the button centred.
			float newX = Mathf.Lerp(playButton.guiTexture.pixelInset.x, ValueOfX + width / 2f, 10f * Time.deltaTime);
			Rect inset = playButton.guiTexture.pixelInset;
			inset.x = newX;
			playButton.guiTexture.pixelInset = inset;
			float newY = Mathf.Lerp(playButton.guiTexture.pixelInset.y, ValueOfY + height / 2f, 10f * Time.deltaTime);
			inset = playButton.guiTexture.pixelInset;
			inset.y = newY;
			playButton.guiTexture.pixelInset = inset;
			// The shrink target is taken from the current height, not the cached one, so each step
			// aims a further 10% of the original below where it stands.
			float newHeight = Mathf.Lerp(playButton.guiTexture.pixelInset.height, playButton.guiTexture.pixelInset.height - height, 10f * Time.deltaTime);
			inset = playButton.guiTexture.pixelInset;
			inset.height = newHeight;
			playButton.guiTexture.pixelInset = inset;
			float newWidth = Mathf.Lerp(playButton.guiTexture.pixelInset.width, playButton.guiTexture.pixelInset.width - width, 10f * Time.deltaTime);
			inset = playButton.guiTexture.pixelInset;
			inset.width = newWidth;
			playButton.guiTexture.pixelInset = inset;
			yield return new WaitForSeconds(0.1f);
			newX = Mathf.Lerp(playButton.guiTexture.pixelInset.x, ValueOfX, 10f * Time.deltaTime);
			inset = playButton.guiTexture.pixelInset;
			inset.x = newX;
			playButton.guiTexture.pixelInset = inset;
			newY = Mathf.Lerp(playButton.guiTexture.pixelInset.y, ValueOfY, 10f * Time.deltaTime);
			inset = playButton.guiTexture.pixelInset;
			inset.y = newY;
			playButton.guiTexture.pixelInset = inset;
			newHeight = Mathf.Lerp(playButton.guiTexture.pixelInset.height, ActualHeight, 10f * Time.deltaTime);
			inset = playButton.guiTexture.pixelInset;
			inset.height = newHeight;
			playButton.guiTexture.pixelInset = inset;
			newWidth = Mathf.Lerp(playButton.guiTexture.pixelInset.width, ActualWidth, 10f * Time.deltaTime);
			inset = playButton.guiTexture.pixelInset;
			inset.width = newWidth;
			playButton.guiTexture.pixelInset = inset;
			yield return new WaitForSeconds(0.1f);
		}
	}

	/// <summary>
	/// Mouse path: while hits are allowed, both hand flags are raised together and cleared after
	/// 0.5 s.
	/// </summary>
	public virtual IEnumerator OnMouseDown()
	{
		if (AnimationPlayingRF.enable_hit)
		{
			AnimationPlayingRF.hitRight = true;
			AnimationPlayingRF.hitLeft = true;
			yield return new WaitForSeconds(0.5f);
			AnimationPlayingRF.hitRight = false;
			AnimationPlayingRF.hitLeft = false;
		}
	}

	/// <summary>
	/// Clears both hand flags 0.5 s after a touch; each touch that begins on the button starts its
	/// own copy.
	/// </summary>
	public virtual IEnumerator wait()
	{
		yield return new WaitForSeconds(0.5f);
		AnimationPlayingRF.hitRight = false;
		AnimationPlayingRF.hitLeft = false;
	}

	public virtual void Update()
	{
		if (AnimationPlayingRF.gameOver || AnimationPlayingRF.pause)
		{
			// Hiding the texture on game over or pause also stops HitTest-based touches from
			// landing while it is hidden.
			guiTexture.enabled = false;
		}
		else if (!AnimationPlayingRF.gameOver && !AnimationPlayingRF.pause)
		{
			guiTexture.enabled = true;
		}
		// Glow only when both hands are out and either punch script reports contact. This branch
		// also plays the button click and sets timeScale to 0.8 on every frame the condition holds.
		if ((AnimationPlayingRF.hitRight && AnimationPlayingRF.hitLeft && punchHitScriptR.hit_enemyRight) || (AnimationPlayingRF.hitRight && AnimationPlayingRF.hitLeft && punchHitScriptL.hit_enemyLeft))
		{
			guiTexture.texture = fadeGlow;
			AudioControllingScriptRF.audioControlling.ControllingAudio(ConstantScriptRF.BUTTONCLICK);
			Time.timeScale = 0.8f;
		}
		else if (AnimationPlayingRF.enable_hit && AnimationPlayingRF.hitRight != true && AnimationPlayingRF.hitLeft != true)
		{
			guiTexture.texture = fadeOut;
		}
		else if (!AnimationPlayingRF.enable_hit)
		{
			guiTexture.texture = fadeIn;
		}
		int touchCnt = Input.touchCount;
		if (touchCnt > 0)
		{
			for (int i = 0; i < Input.touchCount; i++)
			{
				Touch touch = Input.GetTouch(i);
				// Only a touch's Began phase counts, so a held finger raises the flags once, not
				// on every frame.
				if (guiTexture.HitTest(touch.position) && touch.phase == TouchPhase.Began && AnimationPlayingRF.enable_hit)
				{
					AnimationPlayingRF.hitRight = true;
					AnimationPlayingRF.hitLeft = true;
					StartCoroutine(wait());
				}
			}
		}
	}
}
