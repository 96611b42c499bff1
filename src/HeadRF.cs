/*
 * Checks trigger contacts with Ground-tagged objects, but only while the car controller is not
 * hit.
 */
using UnityEngine;

public class HeadRF : MonoBehaviour {
	
	public Transform trans;
	public CarController carControllerScript;
	
	void Start(){
		
	}
	
	void OnTriggerEnter(Collider hit){
		
		if(!carControllerScript.got_hit){
			if(hit.gameObject.tag == "Ground")
			{
				
			}
		}
	}
}
