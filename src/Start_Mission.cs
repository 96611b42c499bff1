/*
 * Shows the glow texture while pressed; on release restores the texture saved in Start and enables
 * the loading screen and its text.
 */
using UnityEngine;


[System.Serializable]
public class Start_Mission : MonoBehaviour
{

	public GUITexture LoadingScreen;
	public GUIText LoadingGUIText;
	
	Texture2D textureNormal;
	public Texture2D textureGlow;
	
	
	void Start ()
	{
		textureNormal = (Texture2D) guiTexture.texture;
		
		
	}

	void OnMouseUp ()
	{
		guiTexture.texture = textureNormal;
		
		
		
		LoadingScreen.enabled = true;
		
		LoadingGUIText.enabled = true;

	}
	
	void OnMouseDown ()
	{
		guiTexture.texture = textureGlow;
	}
}
