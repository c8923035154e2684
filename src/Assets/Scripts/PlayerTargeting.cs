using UnityEngine;

[RequireComponent(typeof(GunTargeting))]
public class PlayerTargeting : MonoBehaviour {

	// Use this for initialization
	void Start () {
		GunTargeting block = GetComponent<GunTargeting>();
		block.target = GameObject.FindGameObjectsWithTag("Player")[0];
	}
}
