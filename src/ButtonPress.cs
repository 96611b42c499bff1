/*
 * Gives a GUITexture button a press effect: Start caches its texture and inset rect, a press
 * shrinks the rect by 5.5 percent about its centre, and leaving or releasing over the button
 * restores the cached texture and rect.
 */
using UnityEngine;
public class ButtonPress : MonoBehaviour{

	Texture2D normalTexture;
	float ConstantPercentage = 5.5f;
	float height;
	float width;
	float ActualHeight;
	float ActualWidth;
	float ActualX;
	float ActualY;
	void Awake () {
	}
	
	// Use this for initialization
	void Start () {
		normalTexture = (Texture2D) guiTexture.texture;
		ActualHeight = guiTexture.pixelInset.height;
		ActualWidth = guiTexture.pixelInset.width;
		height = guiTexture.pixelInset.height*ConstantPercentage/100;
		width = guiTexture.pixelInset.width*ConstantPercentage/100;
		ActualX = guiTexture.pixelInset.x;
		ActualY = guiTexture.pixelInset.y;
	}
	void OnMouseExit()
	{
		guiTexture.texture = normalTexture;
		Rect inset = guiTexture.pixelInset;
		inset.height = ActualHeight;
		inset.width = ActualWidth;
		inset.x = ActualX;
		inset.y = ActualY;
		guiTexture.pixelInset = inset;
	}
	void OnMouseDown()
	{
		Rect inset = guiTexture.pixelInset;
		inset.height -= height;
		inset.width -= width;
		// Recentres inside the cached rect: a 200 by 100 inset at x 10 loses 11 in width, so x
		// becomes 10 + 11/2 = 15.5.
		inset.x = ActualX + (ActualWidth - inset.width)/2;
		inset.y = ActualY + (ActualHeight - inset.height)/2;
		guiTexture.pixelInset = inset;
	}
	void OnMouseUpAsButton()
	{
		guiTexture.texture = normalTexture;
		Rect inset = guiTexture.pixelInset;
		inset.height = ActualHeight;
		inset.width = ActualWidth;
		inset.x = ActualX;
		inset.y = ActualY;
		guiTexture.pixelInset = inset;
	}
}
