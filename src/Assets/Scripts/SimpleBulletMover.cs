/*
 * Gives the bullet a constant velocity. Start turns off drag and gravity and reapplies the stored
 * velocity, so the speed does not decay.
 */
using UnityEngine;

[RequireComponent(typeof(Rigidbody))]
public class SimpleBulletMover : MonoBehaviour {
	
	public Vector3 velocity {
		get {
			return _velocity;
		} set {
			// The velocity is written to the Rigidbody at once, so a value set right after
			// Instantiate takes effect before Start runs.
			rigidbody.velocity = value;
		_velocity = value;
		}
	}
	
	private Vector3 _velocity;
	// Use this for initialization
	void Start () {
		rigidbody.drag = 0;
		rigidbody.useGravity = false;
		rigidbody.velocity = velocity;
	}
}
