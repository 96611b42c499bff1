/*
 * Spins its object each frame by rotationAmount degrees per 1/60 second, so a y of 2 turns 120
 * degrees per second at any frame rate.
 */
using System;
using UnityEngine;

[Serializable]
public class RotateContinuosBy : MonoBehaviour
{
    public Vector3 rotationAmount;
    
    public virtual void Update()
    {
        transform.Rotate((rotationAmount.x * Time.deltaTime) * 60, (rotationAmount.y * Time.deltaTime) * 60, (rotationAmount.z * Time.deltaTime) * 60);
    }
}
