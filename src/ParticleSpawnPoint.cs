/*
 * Publishes this object's world position and rotation to Monitor at start, into the left or right
 * slot by exact object name, otherwise into the default slot.
 */
using UnityEngine;

public class ParticleSpawnPoint : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		if(name == "particle_left_spwanpoint"){
			Monitor.particlePosition_l = transform.position;
			Monitor.particleRotation_l = transform.rotation;
		}else if(name == "particle_right_spwanpoint"){
			Monitor.particlePosition_r = transform.position;
			Monitor.particleRotation_r = transform.rotation;
		}else{
			Monitor.particlePosition = transform.position;
			Monitor.particleRotation = transform.rotation;
		}
	}
}
