/*
 * Component whose Start and release handlers both do nothing.
 */
using UnityEngine;

public class btn_GameCancel : MonoBehaviour {
	
	
	void Start () {
		
	}
	

	void OnMouseUpAsButton () {


	}
}
