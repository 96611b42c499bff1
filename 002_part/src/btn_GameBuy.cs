using UnityEngine;

/// <summary>
/// The release handler is empty.
/// </summary>
public class btn_GameBuy : MonoBehaviour {
	
	
	void OnMouseUpAsButton () {
		
	
	}
}
