/*
 * Back button that shows the glow texture while pressed. On release it restores the texture
 * captured at Start and loads the FirstScreen scene.
 */
using System;
using UnityEngine;

[Serializable]
public class HelpBack : MonoBehaviour
{
	private Texture2D textureNormal;
	public Texture2D textureGlow;

	public virtual void Start()
	{
		textureNormal = (Texture2D)guiTexture.texture;
	}

	public virtual void OnMouseDown()
	{
		guiTexture.texture = textureGlow;
	}

	public virtual void OnMouseUp ()
	{
		guiTexture.texture = textureNormal;
		Application.LoadLevel("FirstScreen");
	}
}
