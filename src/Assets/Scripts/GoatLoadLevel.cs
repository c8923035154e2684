/*
 * Plays the goat's death sequence on a countdown: parts are destroyed and replaced with explosions
 * in stages as timeToLoad falls, and at zero the End scene loads. Each part is looked up by name
 * every frame; once it is destroyed, Find returns null and its block is skipped, so each part
 * explodes once.
 */
#pragma warning disable 168
#pragma warning disable 219
using UnityEngine;

public class GoatLoadLevel : MonoBehaviour
{
	public float timeToLoad = 15.0f;
    public GameObject deathExplosion;

	void Update()
	{
	// Counts down every frame. With the default of 15, the first stage runs on the very first
	// Update; later stages follow about 1, 2, 4 and 5 seconds in, and the End scene loads after
	// 15.
	timeToLoad -= Time.deltaTime;
	if(timeToLoad <= 15) {
			if(GameObject.Find("Goat Head") != null) {
// Destroy takes effect at the end of the frame, so the Find calls on the next line still return
// the object and the explosion spawns where it was.
Destroy(GameObject.Find("Goat Head"));
                Instantiate(deathExplosion, GameObject.Find("Goat Head").transform.position, GameObject.Find("Goat Head").transform.rotation);
			}
			if(GameObject.Find("Goat Body") != null) {
Destroy(GameObject.Find("Goat Body"));
                Instantiate(deathExplosion, GameObject.Find("Goat Body").transform.position, GameObject.Find("Goat Body").transform.rotation);
			}
			// The eye beams are removed without an explosion.
			if(GameObject.Find("Eye Beam L") != null) {
				Destroy(GameObject.Find("Eye Beam L"));
			}
			if(GameObject.Find("Eye Beam R") != null) {
				Destroy(GameObject.Find("Eye Beam R"));
			}
	}
	if(timeToLoad <= 14) {
			if(GameObject.Find("Goat Lower L Leg") != null) {
Destroy(GameObject.Find("Goat Lower L Leg"));
                Instantiate(deathExplosion, GameObject.Find("Goat Lower L Leg").transform.position, GameObject.Find("Goat Lower L Leg").transform.rotation);
			}
			if(GameObject.Find("Goat Upper L Leg") != null) {
Destroy(GameObject.Find("Goat Upper L Leg"));
                Instantiate(deathExplosion, GameObject.Find("Goat Upper L Leg").transform.position, GameObject.Find("Goat Upper L Leg").transform.rotation);
			}
		}
	if(timeToLoad <= 13) {
			if(GameObject.Find("Goat Upper R Leg") != null) {
Destroy(GameObject.Find("Goat Upper R Leg"));
                Instantiate(deathExplosion, GameObject.Find("Goat Upper R Leg").transform.position, GameObject.Find("Goat Upper R Leg").transform.rotation);
			}
			if(GameObject.Find("Goat Lower R Leg") != null) {
Destroy(GameObject.Find("Goat Lower R Leg"));
                Instantiate(deathExplosion, GameObject.Find("Goat Lower R Leg").transform.position, GameObject.Find("Goat Lower R Leg").transform.rotation);
			}
			
		}
	if(timeToLoad <= 11) {
			if(GameObject.Find("Goat 2nd Lower R Leg") != null) {
Destroy(GameObject.Find("Goat 2nd Lower R Leg"));
                Instantiate(deathExplosion, GameObject.Find("Goat 2nd Lower R Leg").transform.position, GameObject.Find("Goat 2nd Lower R Leg").transform.rotation);
			}
			if(GameObject.Find("Goat 2nd Upper R Leg") != null) {
Destroy(GameObject.Find("Goat 2nd Upper R Leg"));
                Instantiate(deathExplosion, GameObject.Find("Goat 2nd Upper R Leg").transform.position, GameObject.Find("Goat 2nd Upper R Leg").transform.rotation);
			}
		}
	if(timeToLoad <= 10) {
			if(GameObject.Find("Goat 2nd Upper L Leg") != null) {
Destroy(GameObject.Find("Goat 2nd Upper L Leg"));
                Instantiate(deathExplosion, GameObject.Find("Goat 2nd Upper L Leg").transform.position, GameObject.Find("Goat 2nd Upper L Leg").transform.rotation);
			}
			if(GameObject.Find("Goat 2nd Lower L Leg") != null) {
Destroy(GameObject.Find("Goat 2nd Lower L Leg"));
                Instantiate(deathExplosion, GameObject.Find("Goat 2nd Lower L Leg").transform.position, GameObject.Find("Goat 2nd Lower L Leg").transform.rotation);
			}

		}
	// Stages are not exclusive: all earlier checks keep running, but their parts are already gone.
	if(timeToLoad <= 0) {
	Application.LoadLevel("End");
			}
	}
}
