using UnityEngine;

public class SingleEnemySpawner : MonoBehaviour
{
	// The time at which to spawn the enemy
	public float timeToSpawn = 0;
	public GameObject enemy;
	private bool spawned;
	
	//  The location of the enemy relative to the spawner.
	public Vector3 relativePosition = new Vector3 (0,0,0);

	// Use this for initialization
	void Start ()
	{
		spawned = false;
	}
	
	// Update is called once per frame
	void Update ()
	{
			timeToSpawn -= Time.deltaTime;
			
			// Spawns at most once; a null enemy spawns nothing while the countdown keeps running.
			if(timeToSpawn <= 0 &&
			   !spawned &&
			   enemy != null)
			{
				Instantiate(enemy,
				            transform.position + relativePosition,
			            	Quaternion.identity);
				
				spawned = true;
			}
	}
}
