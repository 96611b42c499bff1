/*
 * Flips a car back upright once it has stayed tilted past 90 degrees and slower than
 * velocityThreshold for waitTime seconds.
 */
using UnityEngine;


public class CarSelfRighting : MonoBehaviour
{
    private float lastOkTime;
    [SerializeField] private float waitTime = 3;
    [SerializeField] private float velocityThreshold = 1;
    
    private void Update()
    {
        if(transform.up.y > 0 || rigidbody.velocity.magnitude > velocityThreshold)
        {
            lastOkTime = Time.time;
        }

        if(Time.time > lastOkTime + waitTime)
        {
            
            RightCar();
        }
       
    }

    void RightCar()
    {
        transform.position += Vector3.up;
        // LookRotation with world up keeps the heading and drops the roll.
        transform.rotation = Quaternion.LookRotation(transform.forward);
    }

}
