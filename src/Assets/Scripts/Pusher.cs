/*
 * Collects the forces other components request during a step through SetForce and AddForce.
 * FixedUpdate applies them to the Rigidbody, capped at maxForce, adds drag that grows with
 * velocity, and clears the sum. Requests therefore have to be renewed every step.
 */
using UnityEngine;

[RequireComponent(typeof(Rigidbody))]
public class Pusher : MonoBehaviour {

  public float maxForce = 10f;
  public float frictionCoeff = 3f;
	private Vector3 force = Vector3.zero;
	
	public void SetForce(Vector3 force) {
		this.force = force;
	}
	
	public void AddForce(Vector3 force) {
		this.force += force;
	}
	
	public void ClearForce() {
		force = Vector3.zero;
	}

	void FixedUpdate () {
    // Example: a requested force of length 20 with maxForce 10 is applied as length 10 in the same
    // direction.
    if (force.magnitude > maxForce) {
  		rigidbody.AddForce(force.normalized * maxForce);
    } else {
      rigidbody.AddForce(force);
    }
    rigidbody.AddForce( -rigidbody.velocity * frictionCoeff);
    ClearForce();
	}
}
