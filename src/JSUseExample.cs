/*
 * Draws a Connect button that sends a connect message to this object's components, and logs
 * connect and disconnect events.
 */
using System;
using UnityEngine;

[Serializable]
public class JSUseExample : MonoBehaviour
{
	public virtual void OnGUI()
	{
		if (GUI.Button(new Rect(10f, 70f, 200f, 70f), "Connect"))
		{
			gameObject.SendMessage("ConnectToPlaySertivce");
		}
	}

	public virtual void PlayerConnectd()
	{
		Debug.Log("Player Connected Event received");
	}

	public virtual void PlayerDisconected()
	{
		Debug.Log("Player Disconected Event received");
	}
}
