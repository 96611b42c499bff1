/*
 * This coroutine shows this GUI texture, animates its size and then puts its inset back. It
 * records the current inset and steps width and height from 25 to 40, scaled by AdjustGUI.wmult
 * and hmult, waiting briefly before each step. It then restores the recorded width, height, x and
 * y. It has effect only when run through StartCoroutine.
 */
using System;
using UnityEngine;
using System.Collections;

[Serializable]
public class decreasingWidthScript : UnityEngine.MonoBehaviour {

	public float orgWidth;
	public float orgHeight;
	public float orgX;
	public float orgY;

	public AdjustGUI adjust;

	public virtual System.Collections.IEnumerator decreaseWidth() {
		
	
		GetComponent<GUITexture>().enabled = true;

		orgWidth = GetComponent<GUITexture>().pixelInset.width;
		orgHeight = GetComponent<GUITexture>().pixelInset.height;
		orgX = GetComponent<GUITexture>().pixelInset.x;
		orgY = GetComponent<GUITexture>().pixelInset.y;

		Rect inset;

		// There are sixteen steps, for i = 25 through 40; with wmult at 2, the width goes 50, 52,
		// up to 80.
		for (int i = 25; i <= 40; i++) {
			yield return new WaitForSeconds (0.00001f);
			// pixelInset returns a Rect struct copy, so each change must be written back through
			// the setter.
			inset = GetComponent<GUITexture>().pixelInset;
			inset.width = i * AdjustGUI.wmult;
			GetComponent<GUITexture>().pixelInset = inset;
			inset = GetComponent<GUITexture>().pixelInset;
			inset.height = i * AdjustGUI.hmult;
			GetComponent<GUITexture>().pixelInset = inset;
			
		}

		inset = GetComponent<GUITexture>().pixelInset;
		inset.width = orgWidth;
		GetComponent<GUITexture>().pixelInset = inset;
		inset = GetComponent<GUITexture>().pixelInset;
		inset.height = orgHeight;
		GetComponent<GUITexture>().pixelInset = inset;

		inset = GetComponent<GUITexture>().pixelInset;
		inset.x = orgX;
		GetComponent<GUITexture>().pixelInset = inset;
		inset = GetComponent<GUITexture>().pixelInset;
		inset.y = orgY;
		GetComponent<GUITexture>().pixelInset = inset;
	}
}
