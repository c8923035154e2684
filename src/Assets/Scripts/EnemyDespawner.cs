#pragma warning disable 168
#pragma warning disable 219
using UnityEngine;

public class EnemyDespawner : MonoBehaviour {
    // Called every frame once the object is created.
	void Update () {
        // Only the bottom edge is checked, half a unit below Despawner's limit.
        if (transform.position.y < -4.5) {
            // Self destructs
			Destroy(gameObject);
		}
	}
}
