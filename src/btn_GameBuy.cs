/*
 * Sets the shared KeysManager status to 4 when clicked.
 */
using UnityEngine;

public class btn_GameBuy : MonoBehaviour {

	void OnMouseUpAsButton()
	{
	
		KeysManager.status = 4;
	}
}
