/*
 * Turns this object to face the target each frame, after Update movement.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
[Serializable]
public class ArrowScript : MonoBehaviour
{
    public Transform target;
    public virtual void LateUpdate () 
    {           
        this.transform.LookAt(target);   
    }
}
