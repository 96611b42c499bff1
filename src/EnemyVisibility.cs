using UnityEngine;

public class EnemyVisibility : MonoBehaviour
{
	public SpawnEnemyBike spawnEnemyScript;
	// Use this for initialization
	void Start ()
	{


	

	}

	/// <summary>
	/// Spawning is allowed only while this renderer is off-screen for every camera.
	/// </summary>
	void OnBecameInvisible ()
	{

		spawnEnemyScript.spawn = true;

	}//void OnBecameInvisible ()

	void OnBecameVisible ()
	{

		spawnEnemyScript.spawn = false;

	}//void OnBecameVisible ()





	// Update is called once per frame
	void Update ()
	{
	
	

	}
}//public class EnemyVisibility : MonoBehaviour
