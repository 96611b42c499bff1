using UnityEngine;

public class AdsScript : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		
		// Requests one interstitial each time this object starts.
		JCBridge.LaunchAdInterstitial();
	}
	
}
