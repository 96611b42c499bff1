/*
 * Keeps the static OnWay flag true while this object stays in a WayPointWall trigger during play
 * (gameState 0), and clears it one second after it leaves.
 */
using UnityEngine;
using System.Collections;

public class HitWayPoint : MonoBehaviour
{
    
	public static bool OnWay = false;

    private void Start()
    {
		
    }

	private void OnTriggerStay(Collider hit)
    {
	    if (hit.gameObject.tag == "WayPointWall" && Constant_Init.gameState == 0) {
		    
	        OnWay = true;

		}//if (hit.gameObject.tag == "WayPointWall" && Constant_Init.gameState == 0)
		
    }//private void OnTriggerStay(Collider hit)

	/// <summary>
	/// Running as a coroutine lets the flag outlast the exit by one second.
	/// </summary>
	private IEnumerator OnTriggerExit(Collider hit)
	{
		if (hit.gameObject.tag == "WayPointWall" && Constant_Init.gameState == 0) {
			
			yield return new WaitForSeconds(1.0f);

			OnWay = false;
			
		}//if (hit.gameObject.tag == "WayPointWall" && Constant_Init.gameState == 0)
	}

    private void Update()
    {
       
    }
}
