/*
 * Each physics step, sums the player 1 joystick and key axes into a force, scaled by inputForce,
 * and sets it on the Pusher.
 */
using UnityEngine;

[RequireComponent(typeof(Pusher))]
public class PlayerInput : MonoBehaviour {

  public float inputForce = 20f;

	void FixedUpdate () {
		Vector3 input = new Vector3(Input.GetAxisRaw("Player 1 Horizontal Joystick"),
      Input.GetAxisRaw("Player 1 Vertical Joystick"), 0) +
      new Vector3(Input.GetAxisRaw("Player 1 Horizontal Keys"), Input.GetAxisRaw("Player 1 Vertical Keys"), 0);

        // Only magnitudes above 1 are cut to 1, so partial tilt keeps partial force. A diagonal
        // such as (1, 1), of length 1.41, is cut to length 1.
        if (input.magnitude > 1){
			input = input.normalized;
		}

		Vector3 force = inputForce * input;
		GetComponent<Pusher>().SetForce(force);
	}
}
