/*
 * Shrinks this object's GUITexture by a fixed percentage while the pointer hovers over it, and
 * restores the size saved in Start when the pointer leaves.
 */
using UnityEngine;


//When the pointer enters a button, shrink the GUITexture slightly and change it back when it leaves

[System.Serializable]
public class ZoomingGUIButtonsRF : MonoBehaviour
{
	Texture2D normalTexture ;
	float ConstantPercentage ;
	int height ;
	int width ;
	int ActualHeight ;
	int ActualWidth ;
	
	
	public ZoomingGUIButtonsRF()
	{
		ConstantPercentage = 4 ;
		
		
	}
	
	void Start()
	{
	
		ActualHeight = (int)guiTexture.pixelInset.height;
		ActualWidth = (int)guiTexture.pixelInset.width;
		// The step is truncated to whole pixels: a 50-wide inset loses (int)(50 * 0.04) = 2 pixels
		// on hover.
		height = (int) ( guiTexture.pixelInset.height  * (ConstantPercentage/100));
		width = (int) (  guiTexture.pixelInset.width * (ConstantPercentage/100));
	}

	void OnMouseEnter () 
	{
		Rect inset = guiTexture.pixelInset ;
		// The step is taken from the current inset and x and y stay unchanged, so the texture
		// shrinks toward its inset corner.
		inset.height = inset.height - height ;
		inset.width = inset.width - width ;
		guiTexture.pixelInset = inset ;
		
	}
	void OnMouseExit () 
	{
		Rect inset = guiTexture.pixelInset ;
		// Exit sets the saved sizes outright rather than adding the step back.
		inset.height = ActualHeight ;
		inset.width = ActualWidth ;
		guiTexture.pixelInset = inset ;
		
	}
}
