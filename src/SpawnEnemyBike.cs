/*
 * Manages one opponent. Each frame it compares the opponent's track distance with the player's and
 * sets the far, near and behind flags on CarController, and when spawn is set it respawns the
 * opponent on the route after a hit. Checkpoint triggers add arrivals to shared static counters,
 * which can knock out the player or this opponent. Every opponent's Start resets the shared
 * checkpoint counters.
 */
using UnityEngine;
using System.Collections;

public class SpawnEnemyBike : MonoBehaviour {
	
	private EnemyHitWalls enemyHitWallsScript;
	private WaypointProgressTracker trackProgressScript;
	private CarController carControllerScript;
	private CarAIControl carAIScript;

	public bool spawn;
	private bool enemyBehindFlag;
	public int carIndex = 1;
	public bool knockOut;
	public float enemyFarPos = 70f;
	public float enemyBehindPos = 100f;
	/// <summary>
	/// Lead past the player that clears enemyBehindFlag; it is rerolled from 3 to 11 each time the
	/// opponent falls behind.
	/// </summary>
	private float rand = 10f;

	private bool checkReached;
	private string computer_car_name;

	// Use this for initialization
	void Start () 
	{
		carIndex = this.GetComponent<WaypointProgressTracker>().carIndex;
		enemyHitWallsScript = GetComponent<EnemyHitWalls>();
		trackProgressScript = GetComponent<WaypointProgressTracker>();
		carControllerScript = GetComponent<CarController>();
		carAIScript = GetComponent<CarAIControl>();

		Constant_Init.checkCount = 0;
		Constant_Init.checkPointCount = 0;
		Constant_Init.knockOut = false;
		computer_car_name = transform.name;
	}

	void OnTriggerEnter(Collider hit){
		// checkReached allows one count per checkpoint and is cleared at CheckPointEnd.
		if (!checkReached && hit.gameObject.tag == "CheckPoint") {
			checkReached = true;
			Constant_Init.checkCount++;

			if(Monitor.isKnockOut){
				Monitor.noOfOppReached++;
				print(Monitor.noOfOppReached+"....."+Monitor.totalOpponent);

				// The player is knocked out once every remaining opponent has arrived and the
				// player has not; the status changes 0.35 s later.
				if(Constant_Init.gameState == 0 && !Monitor.plrReached && Monitor.noOfOppReached==Monitor.totalOpponent){		
					if(hit.gameObject.name !=PlayerFall.playerReachedCP){
						print("Plr KnockOut");
						Constant_Init.knockedOutCarName = "You Are Knocked Out";
						Constant_Init.knockOut = true;
						StartCoroutine(PlayerknockOut());
					}else{
						print("BUG : Trying Plr KnockOut");
					}
				}
			}
			
			// The arrival that makes checkCount reach totalCars minus checkPointCount minus 1
			// knocks this opponent out. With 5 cars at the first checkpoint, that is the fourth
			// arrival. The checkpoint is untagged so later arrivals do not count.
			if(Constant_Init.gameState == 0 && !Constant_Init.knockOut && Constant_Init.checkCount == VehicleSelection.totalCars - Constant_Init.checkPointCount-1){
				Constant_Init.checkCount = 0;
				Constant_Init.checkPointCount++;
				// Uses the character at index 12 of the object's name.
				Constant_Init.knockedOutCarName = "Opponent "+computer_car_name[12]+ " Knocked Out"; 
				Monitor.knouckOutOpponent++;
				Constant_Init.knockOut = true;
				hit.gameObject.tag = "Untagged";
				print ("Destoyedenemy "+transform.gameObject.name);
				Monitor.noOfOppReached--;
				Monitor.totalOpponent--;
				Destroy(gameObject);
			}
		}
		if (checkReached && hit.gameObject.tag == "CheckPointEnd") {
			Monitor.noOfOppReached--;
			checkReached = false;
		}
	}

	
	IEnumerator PlayerknockOut(){
		yield return new WaitForSeconds(0.35f);
		Monitor.gameStatus = GameStatus.KnockedOut;
	}
	// Update is called once per frame
	void Update () 
	{
		// Near means 100 behind up to 70 ahead of the player by default, with no behind flag and
		// no booster. A booster forces the behind state.
		if( Constant_Init.cPlayerDistanceCrossed[carIndex] < Constant_Init.playerDistanceCrossed + enemyFarPos &&  
		   Constant_Init.cPlayerDistanceCrossed[carIndex] > Constant_Init.playerDistanceCrossed - enemyBehindPos && !enemyBehindFlag && ! carAIScript.booster){
			carControllerScript.enemyIsFar = false;
			carControllerScript.enemyIsNear = true;
			carControllerScript.enemyIsBehind = false;
		}else if(Constant_Init.cPlayerDistanceCrossed[carIndex] >= Constant_Init.playerDistanceCrossed + enemyFarPos && !carAIScript.booster){
			carControllerScript.enemyIsFar = true;
			carControllerScript.enemyIsNear = false;
			carControllerScript.enemyIsBehind = false;
		}else if(Constant_Init.cPlayerDistanceCrossed[carIndex] <= Constant_Init.playerDistanceCrossed - enemyBehindPos && !carAIScript.booster){
			carControllerScript.enemyIsFar = false;
			carControllerScript.enemyIsNear = false;
			carControllerScript.enemyIsBehind = true;
			enemyBehindFlag = true;
			rand = Random.Range(3,12);
		}
		else if(carAIScript.booster){
			carControllerScript.enemyIsFar = false;
			carControllerScript.enemyIsNear = false;
			carControllerScript.enemyIsBehind = true;
		}
		// The behind flag clears once the opponent leads the player by more than rand.
		if(Constant_Init.cPlayerDistanceCrossed[carIndex] > Constant_Init.playerDistanceCrossed + rand && !carAIScript.booster){
			enemyBehindFlag = false;
		}

		if(spawn && enemyHitWallsScript.enemy_gotHit){
			// Respawns 10 units back along the route from its own distance and raised by 5.
			transform.position = trackProgressScript.circuit.GetRoutePoint(Constant_Init.cPlayerDistanceCrossed[trackProgressScript.carIndex] - 10f).position;
			transform.position = new  Vector3(transform.position.x,transform.position.y+5f,transform.position.z);
			enemyHitWallsScript.enemy_gotHit = false;
			carControllerScript.got_hit = false;
			enemyHitWallsScript.root.gameObject.SetActive(false);
			enemyHitWallsScript.animControllerScript.animation.enabled = true;
		}
	}
}
