/*
 * At start, aims the GunTargeting at the first object tagged Player. At least one such object must
 * exist by then.
 */
using UnityEngine;

[RequireComponent(typeof(GunTargeting))]
public class PlayerTargeting : MonoBehaviour {

	// Use this for initialization
	void Start () {
		GunTargeting targeting = GetComponent<GunTargeting>();
		targeting.target = GameObject.FindGameObjectsWithTag("Player")[0];
	}
}
