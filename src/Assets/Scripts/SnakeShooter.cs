using UnityEngine;
using System.Collections;

public class SnakeShooter : MonoBehaviour {
	
	public Material closedHeadMaterial;
	public Material openHeadMaterial;
	
	public float idleDuration = 3f;
	public float shootingDuration = 1f;
	public int numVolleys = 3;
	
    // Use this for initialization
	void Start () {
		StartShooting();
	}
	
	void StartShooting () {
		StartCoroutine(SnakeShootingLoop());
	}
	
	// Endlessly loops cycles of shooting and not shooting to mimic a snake.
	IEnumerator SnakeShootingLoop() {
		while(true) {
			// For a duration of time, don't shoot.  Close the mouth.
			GetComponent<Collider>().enabled = false;
			GetComponent<MeshRenderer>().material = closedHeadMaterial;
			yield return new WaitForSeconds(idleDuration);
			
			// Now shoot.  Open the mouth.
			GetComponent<Collider>().enabled = true;
			GetComponent<MeshRenderer>().material = openHeadMaterial;
			for(int i = 0; i < numVolleys; i++) {
				// Needs a ConfigurableSpreadGun on the same object.
				GetComponent<ConfigurableSpreadGun>().Fire(new Vector2(0f, -5f));
				// Volleys spread evenly over shootingDuration: 1 s / 3 gives about 0.33 s apart.
				yield return new WaitForSeconds(shootingDuration/numVolleys);
			}
		}
	}
}
