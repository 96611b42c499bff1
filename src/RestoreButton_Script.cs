/*
 * Pressing shows the glow texture and transparent screen, clears FlowView.DisableFlag and asks the
 * purchase manager to restore purchases; releasing brings back the normal texture.
 */
using UnityEngine;

public class RestoreButton_Script : MonoBehaviour {
	

	public Texture2D	normaltexture;
	public Texture2D	GlowTexture;
	
	public GUITexture	TransparentScreen;
	public GameObject	DisableTouch;

	
	
	void OnMouseDown ()
	{
		guiTexture.texture = GlowTexture;
		
		TransparentScreen.enabled = true;
	
		ca.NorsaVik.CoverFlow.FlowView.DisableFlag = false;
		UM_InAppPurchaseManager.instance.RestorePurchases();
	}
	
	void OnMouseUp ()
	{
		guiTexture.texture = normaltexture;

	}
	
}
