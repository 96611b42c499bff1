using UnityEngine;

public class LiveScript : MonoBehaviour {

	[System.NonSerialized]
	public static bool isCreated;
	// Use this for initialization
	void Awake () {
		// The first instance persists across scene loads; any later copy destroys itself, so only
		// one survives.
		if(isCreated == true){
			Destroy(this.gameObject);
		}
		else{
			DontDestroyOnLoad(this.gameObject);
			isCreated = true;
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
