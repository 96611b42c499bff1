using UnityEngine;

public class TestAds1 : MonoBehaviour {
	TestAds testAd;
	void Start () {
		
		// Returns null if no TestAds exists in the scene.
		testAd = FindObjectOfType(typeof(TestAds)) as TestAds;
		
		print (testAd);
		testAd.loaded.Invoke();
		
		
	}
	
	// Update is called once per frame
	void Update () {
	}
	
	void Loaded()
	{
		
		print ("...Loaded");
	}
}
