/*
 * Shrinks a GUI texture by 4 percent of its Start size while the pointer is over it. It restores
 * the Start size when the pointer leaves.
 */
using System;
using UnityEngine;

[Serializable]
public class ZoomingGUIButtons : MonoBehaviour
{
	private Texture2D normalTexture;
	private float ConstantPercentage = 4.0f;
	private int height;
	private int width;
	private int ActualHeight;
	private int ActualWidth;

	public virtual void Start ()
	{
		ActualHeight = (int)guiTexture.pixelInset.height;
		ActualWidth = (int)guiTexture.pixelInset.width;

		// The int casts truncate; for example, a 200 by 100 inset loses 8 by 4 pixels and becomes
		// 192 by 96.
		height = (int)(guiTexture.pixelInset.height * ConstantPercentage / 100);
		width = (int)(guiTexture.pixelInset.width * ConstantPercentage / 100);
	}

	public virtual void OnMouseEnter ()
	{
		Rect inset = guiTexture.pixelInset;
		// Only width and height change, so the inset's x and y corner stays fixed.
		inset.height -= height;
		guiTexture.pixelInset = inset;
		inset = guiTexture.pixelInset;
		inset.width -= width;
		guiTexture.pixelInset = inset;
	}

	public virtual void OnMouseExit()
	{
		Rect inset = guiTexture.pixelInset;
		inset.height = ActualHeight;
		guiTexture.pixelInset = inset;
		inset = guiTexture.pixelInset;
		inset.width = ActualWidth;
		guiTexture.pixelInset = inset;
	}
}
