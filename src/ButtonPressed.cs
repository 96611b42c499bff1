/*
 * Shrinks this object's GUITexture by a fixed percentage while the mouse is held on it, and
 * restores the size saved in Start on release.
 */
using UnityEngine;


//When user presses a button, shrink the GUITexture slightly and change it back on release

[System.Serializable]
public class ButtonPressed : MonoBehaviour
{
	Texture2D normalTexture ;
	float ConstantPercentage ;
	int height ;
	int width ;
	int ActualHeight ;
	int ActualWidth ;
	
	
	public ButtonPressed()
	{
		ConstantPercentage = 4 ;
		
		
	}
	
	void Start()
	{
	
		ActualHeight = (int)guiTexture.pixelInset.height;
		ActualWidth = (int)guiTexture.pixelInset.width;
		// The shrink step is truncated to whole pixels: a 200-pixel-high inset gives (int)(200 *
		// 0.04) = 8, so a press leaves it 192 high.
		height = (int) ( guiTexture.pixelInset.height  * (ConstantPercentage/100));
		width = (int) (  guiTexture.pixelInset.width * (ConstantPercentage/100));
	}

	void OnMouseDown () 
	{
		Rect inset = guiTexture.pixelInset ;
		inset.height = inset.height - height ;
		inset.width = inset.width - width ;
		guiTexture.pixelInset = inset ;
		
	}
	
	void OnMouseUp ()
	{
		Rect inset = guiTexture.pixelInset ;
		inset.height = ActualHeight ;
		inset.width = ActualWidth ;
		guiTexture.pixelInset = inset ;
	}
}
