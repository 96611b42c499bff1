/*
 * Gives this GUITexture the same press effect as ButtonPress: Start caches the texture and inset,
 * a press shrinks the rect 5.5 percent about its centre, exit or release restores it, and a
 * release also calls JCBridge.LaunchLeaderboards.
 */
using UnityEngine;
public class GameCenterButton : MonoBehaviour{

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
		// Subtracts from the current inset, so the shrink depends on exit or release restoring the
		// full size between presses.
		inset.height -= height;
		inset.width -= width;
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
		
		// Unity calls this only when press and release both land on this button, so the call comes
		// after the restore.
		JCBridge.LaunchLeaderboards();
	}
}
