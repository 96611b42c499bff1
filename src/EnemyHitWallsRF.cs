/*
 * Drives an enemy rider's reactions: slowing while a front collider overlaps it, easing its roll
 * back upright, and swapping to a fallen state on wall contact, a punch or a crash-script fall.
 */
using UnityEngine;
using System.Collections;

public class EnemyHitWallsRF : MonoBehaviour {
	
	public AnimationControllerRF animationControllerScript;
	public CrashRF crashScript;
	public CarController carControllerScript;
	public AnimationPlayingRF animationPlayingScript;
	public SpawnEnemyBike spawnEnemyBikeScript;
	
	public PunchHitRF punchHitScriptLeft;
	public PunchHitRF punchHitScriptRight;
	
	public Transform bike;
	public Transform bike2;
	public Transform root;
	public Transform collider;
	
	IEnumerator OnTriggerStay(Collider hit)
	{
	  if(hit.gameObject.tag == "FrontCollider")
	  {
	    // The delay means slowSpeed is set only if neither punch script has registered a hit 0.2
	    // seconds after the overlap.
	    yield return new WaitForSeconds(0.2f);
	    if(!punchHitScriptLeft.hit_enemyRight && !punchHitScriptRight.hit_enemyLeft)
	    {
	      animationPlayingScript.slowSpeed = true;
	    }
	  }
	}
	
	
	IEnumerator OnTriggerExit(Collider hit)
	{
	  if(hit.gameObject.tag == "FrontCollider")
	  {
      yield return new WaitForSeconds(0.3f);
      animationPlayingScript.slowSpeed = false;
	  }
	}
	
	void OnCollisionEnter(Collision hit)
	{
		// Requiring the animation to be enabled makes a wall hit trigger the fall only once, since
		// it disables the animation.
		if(hit.gameObject.tag == "SideWalls" && animationControllerScript.animation.enabled)
		{
			animationControllerScript.animation.enabled = false;
			animationControllerScript.enemy_hitWalls = true;
			 fall();
		}
		
		
	}
	
	void Update()
	{
	  if(!animationControllerScript.enemy_gotHit && !animationControllerScript.enemy_hitWalls)
	  {
	    // eulerAngles.z lies in 0 to 360, so this covers tilts past 10 degrees one way or 15 the
	    // other; e.g. z = 30 eases toward 0 at five times deltaTime.
	    if(transform.eulerAngles.z > 10)
      {
        if(transform.eulerAngles.z < 345)
          transform.rotation = Quaternion.Lerp(transform.rotation, Quaternion.Euler(transform.rotation.eulerAngles.x,transform.rotation.eulerAngles.y,0),Time.deltaTime*5);
      }
	  }
	  
	  // A landed punch always cancels the slowdown, overriding the trigger coroutines.
	  if(punchHitScriptLeft.hit_enemyRight || punchHitScriptRight.hit_enemyLeft)
	  {
	    animationPlayingScript.slowSpeed = false;
	  }
	}
	
	void LateUpdate()
	{
    
    if(animationControllerScript.enemy_gotHit)
    {
      animationControllerScript.animation.enabled = false;
      fall();
    }
    else if (crashScript.fall)
    {
     animationControllerScript.animation.enabled = false;
      fall();
    }
		
	}
	
	/// <summary>
	/// Clearing the crash flags here keeps the crash branch of LateUpdate from repeating after one
	/// fall.
	/// </summary>
	void fall()
	{
	  bike.gameObject.SetActiveRecursively(false);
    bike2.gameObject.SetActiveRecursively(true);
    root.gameObject.SetActiveRecursively(true);
    carControllerScript.got_hit = true;
    crashScript.fall = false;
	  crashScript.isTouching = false;
	}
	
	
  
}
