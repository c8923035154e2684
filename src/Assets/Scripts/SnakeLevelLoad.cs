/*
 * Counts timeToLoad down each frame and loads loadLevel when it reaches zero. Along the way it
 * removes five snake body objects, found by exact name, one per second from 14 down to 10 seconds
 * left, each with a deathExplosion. With the default 15, Body 1 goes after 1 second and Body 5
 * after 5 seconds.
 */
using UnityEngine;

public class SnakeLevelLoad : MonoBehaviour {
	
	public float timeToLoad = 15f;
	public string loadLevel = string.Empty;
	public GameObject deathExplosion;
	
	// Update is called once per frame
	void Update () {
		timeToLoad -= Time.deltaTime;
		
		// Once a body is gone, Find returns null and the condition fails, so each body explodes
		// only once. A long frame that crosses several thresholds removes several bodies together.
		if(timeToLoad <= 14 && GameObject.Find("Snake Body 1"))
		{
			// Destroy takes effect at the end of the frame, so the Finds on the next line still
			// locate the body for the explosion's position and rotation.
			Destroy(GameObject.Find("Snake Body 1"));
			Instantiate(deathExplosion, GameObject.Find("Snake Body 1").transform.position, GameObject.Find("Snake Body 1").transform.rotation);
		}
		
		if(timeToLoad <= 13 && GameObject.Find("Snake Body 2"))
		{
			Destroy(GameObject.Find("Snake Body 2"));
			Instantiate(deathExplosion, GameObject.Find("Snake Body 2").transform.position, GameObject.Find("Snake Body 2").transform.rotation);
		}
		
		if(timeToLoad <= 12 && GameObject.Find("Snake Body 3"))
		{
			Destroy(GameObject.Find("Snake Body 3"));
			Instantiate(deathExplosion, GameObject.Find("Snake Body 3").transform.position, GameObject.Find("Snake Body 3").transform.rotation);
		}
		
		if(timeToLoad <= 11 && GameObject.Find("Snake Body 4"))
		{
			Destroy(GameObject.Find("Snake Body 4"));
			Instantiate(deathExplosion, GameObject.Find("Snake Body 4").transform.position, GameObject.Find("Snake Body 4").transform.rotation);
		}
		
		if(timeToLoad <= 10 && GameObject.Find("Snake Body 5"))
		{
			Destroy(GameObject.Find("Snake Body 5"));
			Instantiate(deathExplosion, GameObject.Find("Snake Body 5").transform.position, GameObject.Find("Snake Body 5").transform.rotation);
		}
		
		// Loading waits for the full countdown, which leaves 10 seconds after the last body is
		// removed at the default timing.
		if(timeToLoad <= 0) {
			Application.LoadLevel(loadLevel);
		}
	}
}
