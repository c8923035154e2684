/*
 * Pushes the tail down through its Pusher while y is above threshold. At or below threshold, it
 * freezes the Rigidbody's position on all axes so the tail stays in place.
 */
using UnityEngine;

public class SnakeTailIntroMover : MonoBehaviour {
	
	public float downwardForce = 10f;
    public float threshold  = 4;
    
	void FixedUpdate () {
        Pusher pusher = GetComponent<Pusher>();
        
        if(rigidbody.position.y > threshold) {
            pusher.AddForce(downwardForce * Vector3.down);
		} else {
			// Using |= keeps any constraints that are already set, such as rotation locks, and
			// adds the position freezes to them.
			rigidbody.constraints |= RigidbodyConstraints.FreezePositionX |
				RigidbodyConstraints.FreezePositionY |
				RigidbodyConstraints.FreezePositionZ;
		}
	}
}
