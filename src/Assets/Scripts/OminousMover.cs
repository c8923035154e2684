/*
 * Each physics step, while y is above threshold, adds downwardForce pointing down through the
 * Pusher, so the object sinks toward that height.
 */
using UnityEngine;

[RequireComponent(typeof(Pusher))]
public class OminousMover : MonoBehaviour {
    public float threshold;
    public float downwardForce = 10f;
    
	void FixedUpdate() {
        Pusher pusher = GetComponent<Pusher>();
        
        if(rigidbody.position.y > threshold) {
            pusher.AddForce(downwardForce * Vector3.down);
        }
    }
}
