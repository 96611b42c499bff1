/*
 * Gives the same shrink-on-press effect as ButtonPress, gated by flag: Start caches the texture
 * and inset and sets flag to 0, and exit, press and release touch the rect only while flag is 0.
 * btn_GameContinue sets flag to -1 to switch the effect off and back to 0 to restore it.
 */
using UnityEngine;
public class ZoomingGUINew : MonoBehaviour{

	Texture2D normalTexture;
	/// <summary>
	/// Any nonzero value makes the mouse handlers do nothing; Start overwrites any Inspector value
	/// with 0.
	/// </summary>
	public int flag;
	public int serial;
	float ConstantPercentage = 5.5f;
	float height;
	float width;
	float ActualHeight;
	float ActualWidth;
	float ActualX;
	float ActualY;
	public AudioClip carEffect;
	
	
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
		flag = 0;
	}
	
	void OnMouseEnter()
	{
	}
	void OnMouseExit()
	{
		if( flag == 0){
		guiTexture.texture = normalTexture;
		Rect inset = guiTexture.pixelInset;
		inset.height = ActualHeight;
		inset.width = ActualWidth;
		inset.x = ActualX;
		inset.y = ActualY;
		guiTexture.pixelInset = inset;
		}
	}
	void OnMouseDown()
	{
		// If flag turns nonzero while the rect is shrunk, it stays shrunk until a handler runs
		// with flag 0.
		if(flag == 0){
		Rect inset = guiTexture.pixelInset;
		inset.height -= height;
		inset.width -= width;
		inset.x = ActualX + (ActualWidth - inset.width)/2;
		inset.y = ActualY + (ActualHeight - inset.height)/2;
		guiTexture.pixelInset = inset;
		}
	}
	void OnMouseUpAsButton()
	{
		if (flag == 0){	
		guiTexture.texture = normalTexture;
		Rect inset = guiTexture.pixelInset;
		inset.height = ActualHeight;
		inset.width = ActualWidth;
		inset.x = ActualX;
		inset.y = ActualY;
		guiTexture.pixelInset = inset;
		}			
	}
}
