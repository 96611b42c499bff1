/*
 * Records in onGround whether this trigger overlaps a Ground-tagged collider; Update checks it
 * without acting.
 */
using UnityEngine;

public class OnGround : MonoBehaviour {

    bool onGround = false;

    public Transform car;

	void Start () {

	}

    void OnTriggerStay(Collider hit)
    {

        if (hit.gameObject.tag == "Ground")
        {
            onGround = true;
        }
    }

    /// <summary>
    /// Exiting one Ground collider clears the flag; another collider still overlapping sets it
    /// again on its next OnTriggerStay.
    /// </summary>
    void OnTriggerExit(Collider hit)
    {

        if (hit.gameObject.tag == "Ground")
        {
            onGround = false;
        }
    }

    void Update () {


        if (onGround != true)
        {
        }
    }
}
