using System.Collections;
using UnityEngine;

/// <summary>
/// A fight rival's rider: STANDING until the fight starts, then riding ("Take 001"). AnimationPlayingRF
/// gives it its colour (colorName and the textures at colorName - 1) and the target mark. Once down
/// (EnemyHitWallsRF lays it and its bike down and stops the bike), a rival the player killed
/// (respawnKilledOpponent set: -1 counted, 1 wrong colour) rides again respawnTime seconds later, once the
/// fight runs, respawnDistance route units behind (-1) or ahead (1) of the player; one that fell by itself stays down.
/// </summary>
public class AnimationControllerRF : MonoBehaviour
{
	public bool enemy_gotHit;
	public bool enemy_hitWalls;
	public Transform targerIndicator;
	[HideInInspector] public OppoentColorName colorName;
	public Renderer[] oponentRenderer;
	public Texture[] opponentTextures;
	public Renderer[] vehicleRenderer;
	public Texture[] vehicleTextures;
	[HideInInspector] public int respawnKilledOpponent;
	public float respawnTime = 3f;
	public float respawnDistance = 40f;
	private bool started, respawning;

	private void Start ()
	{
		animation.Play ("STANDING");
	}

	private void Update ()
	{
		if (!started && Constant_InitRF.gameState == 0 && !enemy_gotHit && !enemy_hitWalls) {
			started = true;
			animation.CrossFade ("Take 001");
		}
		if (enemy_gotHit && respawnKilledOpponent != 0 && !respawning)
			StartCoroutine (respawn ());
	}

	private IEnumerator respawn ()
	{
		respawning = true;
		yield return new WaitForSeconds (respawnTime);
		while (Constant_InitRF.gameState != 0)
			yield return null;
		Transform bike = transform;
		while (bike.GetComponent<CarController> () == null)
			bike = bike.parent;
		CarController car = bike.GetComponent<CarController> ();
		EnemyHitWallsRF walls = bike.GetComponent<EnemyHitWallsRF> ();
		WaypointProgressTracker tracker = bike.GetComponent<WaypointProgressTracker> ();
		tracker.progress = Constant_InitRF.playerDistanceCrossed + respawnKilledOpponent * respawnDistance;
		bike.position = tracker.circuit.GetRoutePoint (tracker.progress).position;
		bike.rotation = Quaternion.LookRotation (tracker.circuit.GetRoutePoint (tracker.progress).direction);
		car.CurrentSpeed = 0;
		car.got_hit = false;
		enemy_gotHit = enemy_hitWalls = false;
		respawnKilledOpponent = 0;
		walls.bike.gameObject.SetActive (true);
		walls.bike2.gameObject.SetActive (false);
		walls.root.gameObject.SetActive (false);
		animation.enabled = true;
		animation.CrossFade ("Take 001");
		respawning = false;
	}
}
