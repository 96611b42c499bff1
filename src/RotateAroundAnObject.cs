/*
 * Orbits the camera around a target at 30 degrees per second about the vertical axis while facing
 * it. During the first three seconds of a pause, it is also reset each frame to an offset of 5, 50
 * and 5 from the target before orbiting.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
[Serializable]
[AddComponentMenu("Camera-Control/RotateAroundAnObject")]
public class RotateAroundAnObject : MonoBehaviour
{
    public Transform target;
    public float distance;
    public float height;
    public float heightDamping;
    public float rotationDamping;
    public bool executeOnce;
    private Transform rotate;

    public RotateAroundAnObject()
    {
        // Constructor defaults are replaced by any values serialized on the component.
        distance = 10.0f;
        height = 5.0f;
        heightDamping = 2.0f;
        rotationDamping = 3.0f;
        executeOnce = true;
    }

    public virtual void LateUpdate()
    {
        if (target)
        {
            // While paused and executeOnce holds, a new wait starts each frame; the first to
            // finish after 3 seconds clears executeOnce and ends the repositioning.
            if (executeOnce && Constant_Init.gamePaused)
            {
                StartCoroutine(waitforSomeTimeBeforeStoping());
                this.transform.position = new Vector3(
                    target.position.x + 5,
                    this.transform.position.y,
                    this.transform.position.z);

                this.transform.position = new Vector3(
                    this.transform.position.x,
                    target.position.y + 50,
                    this.transform.position.z);

                this.transform.position = new Vector3(
                    this.transform.position.x,
                    this.transform.position.y,
                    target.position.z + 5);
            }
             
            // The orbit runs each frame whenever a target exists; 30 * deltaTime is the angle for
            // this frame, 0.5 degrees at 60 frames per second.
            this.transform.RotateAround(target.position, Vector3.up, 30 * Time.deltaTime);

            this.transform.LookAt(target);
        }
    }
    public virtual IEnumerator waitforSomeTimeBeforeStoping()
    {
        yield return new WaitForSeconds(3.0f);
        executeOnce = false;
    }
}
