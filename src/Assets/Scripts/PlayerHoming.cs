using UnityEngine;

[RequireComponent(typeof(HomingMover))]
public class PlayerHoming : MonoBehaviour {

	// Use this for initialization
	void Start () {
		HomingMover block = GetComponent<HomingMover>();
		block.objectToHomeOn = GameObject.FindGameObjectsWithTag("Player")[0];
	}
}
