using UnityEngine;

//This Script Was wanted to be deleted , But Provided just for demonstration purpose
[RequireComponent(typeof(GUIText))]
[System.Serializable]
public class helpTexts : MonoBehaviour
{
	/// <summary>
	/// The four labels are assigned in the inspector, and this script changes none of their text.
	/// </summary>
	public GUIText HelpText01;
	public GUIText HelpText02;
	public GUIText HelpText03;
	public GUIText HelpText04;

	void Start () 
	{


	}

	void Update () 
	{



	}
}
