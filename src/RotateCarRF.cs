using System;
using UnityEngine;

[Serializable]
public class RotateCarRF : UnityEngine.MonoBehaviour {
	// Update is called once per frame
	public virtual void Update () {
		
		// -20 degrees per second about the local z axis, scaled by frame time; a full turn takes
		// 18 seconds.
		this.transform.Rotate(UnityEngine.Vector3.forward * UnityEngine.Time.deltaTime * (-20));
	}
}
