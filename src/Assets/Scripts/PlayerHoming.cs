/*
 * At start, points the HomingMover at the first object tagged Player. At least one such object
 * must exist by then.
 */
using UnityEngine;

[RequireComponent(typeof(HomingMover))]
public class PlayerHoming : MonoBehaviour {

	// Use this for initialization
	void Start () {
		HomingMover homer = GetComponent<HomingMover>();
		homer.objectToHomeOn = GameObject.FindGameObjectsWithTag("Player")[0];
	}
}
