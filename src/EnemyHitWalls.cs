using UnityEngine;

public class EnemyHitWalls : MonoBehaviour
{
	public bool enemy_gotHit;	
	private CarController carControllerScript;
	public Transform root;	
	public AnimationController animControllerScript;
	public Transform Car;

	private void Start ()
	{

		carControllerScript = GetComponent<CarController> ();	
	}

	private void OnTriggerEnter (Collider hit)
	{
		if (hit.gameObject.tag == "EnemyJump") {

			animControllerScript.enemyJumpFlag = true;
		}
	}//private void OnTriggerEnter (Collider hit)

	/// <summary>
	/// A rider already down from a wall hit (got_hit, cleared when SpawnEnemyBike respawns it) is
	/// not crashed or counted again by further wall contacts.
	/// </summary>
	void OnCollisionEnter (Collision hit)
	{
		// Wall hits count only while racing (gameState 0).
		if (!carControllerScript.got_hit && hit.gameObject.tag == "SideWalls" && Constant_Init.gameState == 0) {

			root.gameObject.SetActive (true);

			animControllerScript.animation.enabled = false;			

			enemy_gotHit = true;

			carControllerScript.got_hit = true;

			// isVisible is true if any camera renders the car, so only crashes on screen add to
			// the count.
			if (Car.renderer.isVisible) {

				Monitor.currentEnemiesCrashCount++;

				print ("SideWall");

			}//if (Car.renderer.isVisible)

		}//if (Constant_Init.gameState == 0)

	}//void OnCollisionEnter (Collision hit)


}//public class EnemyHitWalls : MonoBehaviour
