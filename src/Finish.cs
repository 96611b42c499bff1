using UnityEngine;

public class Finish : MonoBehaviour
{
	
	public Transform start;
	public Transform finish;
	public CarUserControl carUserScript;
	
	void Start ()
	{
		
		start.gameObject.SetActive (true);
		
	}//void Start ()
	
	
	// Update is called once per frame
	void Update ()
	{
	
		// The start gate shows first; once halfWay is set, the finish gate replaces it.
		if (carUserScript.halfWay) {
			
			start.gameObject.SetActive (false);
			
			finish.gameObject.SetActive (true);
			
		}//if (carUserScript.halfWay)

	}
	
}
