/*
 * On entering a trigger tagged Collider, switches the camera from orbiting to the other rotation
 * script, but only until it first leaves such a trigger.
 */
using System;
using UnityEngine;
[Serializable]
public class CamerScript : MonoBehaviour
{
    public RotateAroundAnObject RotateAroundScript;
    public Rotate_Camer Rotate_CamerScript;
    public bool toEnabledRotateCamerFlag;

    public CamerScript () 
    {
        toEnabledRotateCamerFlag = true;
    }
    
    public virtual void OnTriggerEnter (Collider hit) 
    {
        if(hit.gameObject.tag == "Collider")
        {
        // After the first exit the flag stays false, so later entries only disable Rotate_Camer
        // and leave RotateAroundAnObject as it was.
        if(toEnabledRotateCamerFlag == true)
        {
            RotateAroundScript.enabled = false;
            Rotate_CamerScript.enabled = true;
            }
        else
        {
            Rotate_CamerScript.enabled = false;
            }
        }
    }
    
    public virtual void OnTriggerExit (Collider hit) 
    {
        if(hit.gameObject.tag == "Collider")
        {
            toEnabledRotateCamerFlag = false;
        }
    }
}
