/*
 * Orbits around the target about the vertical axis at minus levelWiseRotateValue degrees per
 * second, then faces it; target must be set.
 */
using System;
using UnityEngine;
[Serializable]
public class Rotate_Camer : MonoBehaviour
{
    public Transform target;
    public bool levelWiseFlag;
    public int levelWiseRotateValue;

   public virtual void Update () 
   {           
        this.transform.RotateAround(target.position, 
            Vector3.up, -levelWiseRotateValue * Time.deltaTime);

        this.transform.LookAt(target);   
   }
}
