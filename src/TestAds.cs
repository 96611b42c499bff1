/*
 * loaded starts with one empty handler, so Invoke works without subscribers, and ButtonDown prints
 * a handler count of at least one.
 */
using UnityEngine;

public class TestAds : MonoBehaviour {
	
	void Awake () {
		
		
	}
	void Start () {
		
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	private static System.Action ch;
	public System.Action loaded = delegate { };
	
	public void ButtonDown()
	{
		
		print (loaded.GetInvocationList().Length);
		
	}
}
