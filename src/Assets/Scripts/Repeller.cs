/*
 * Each physics step, pushes the object away from every object tagged tagToRepel, using a force
 * that falls off with the square of the distance. At distance 2, the push is repulsiveForce / 4.
 */
using UnityEngine;
[RequireComponent(typeof(Pusher))]
public class Repeller : MonoBehaviour {
	public string tagToRepel = "Enemy Repellent";
	public float repulsiveForce = 10f;

	void FixedUpdate() {
		Pusher pusher = GetComponent<Pusher>();

		GameObject[] gameObjectsToRepel = GameObject.FindGameObjectsWithTag(tagToRepel);
		foreach(GameObject repellent in gameObjectsToRepel) {
			Vector3 positionDifference = transform.position - repellent.transform.position;
			if (!Mathf.Approximately(positionDifference.magnitude, 0)) {
				pusher.AddForce(repulsiveForce * positionDifference.normalized /
					(positionDifference.magnitude * positionDifference.magnitude));
			} else {
				// When the positions coincide there is no direction to push along, so a random
				// push within the unit circle separates them.
				pusher.AddForce(repulsiveForce * Random.insideUnitCircle);
			}
		}

	}

}
