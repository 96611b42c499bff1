using System;
using UnityEngine;

[Serializable()]
public class FallDownScript : MonoBehaviour
{
	/// <summary>
	/// Destroys whatever object enters this trigger, the player included.
	/// </summary>
	public virtual void OnTriggerEnter (Collider hit)
	{
		GameObject.Destroy(hit.gameObject);
	}	
}
