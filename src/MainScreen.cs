/*
 * Waits one second after the scene starts, then loads FirstScreen.
 */
using UnityEngine;
using System.Collections;


[System.Serializable]
public class MainScreen : MonoBehaviour
{
	IEnumerator Start ()
	{
		 
		yield return new WaitForSeconds(1);
		Application.LoadLevel("FirstScreen");
	}
	

}
