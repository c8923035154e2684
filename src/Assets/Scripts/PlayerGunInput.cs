using UnityEngine;

[RequireComponent(typeof(Gun))]
public class PlayerGunInput : MonoBehaviour {
	
	public float bulletSpeed = 10f;
	public float firingRange = 60f; // In degrees
	
	void FixedUpdate () {
		Vector2 firingInput = new Vector2(Input.GetAxisRaw("Player 2 Horizontal Joystick"),
    	                                  Input.GetAxisRaw("Player 2 Vertical Joystick")) +
            new Vector2(Input.GetAxisRaw("Player 2 Horizontal Keys"),
                        Input.GetAxisRaw("Player 2 Vertical Keys"));

        // Player 1's second stick axes are named per OS; on other platforms it adds nothing.
        if(PlatformUtils.IsMac()) {
            firingInput += new Vector2(Input.GetAxisRaw("Player 1 Horizontal Shotstick Mac"),
                                       Input.GetAxisRaw("Player 1 Vertical Shotstick Mac"));
        } else if(PlatformUtils.IsWindows()) {
            firingInput += new Vector2(Input.GetAxisRaw("Player 1 Horizontal Shotstick Windows"),
                                       Input.GetAxisRaw("Player 1 Vertical Shotstick Windows"));
        }

        // Some controllers might go below the 1 value magnitude, so we
        // normalize first.
		firingInput = firingInput.normalized;
        
        // We don't fire if the input is too low.
		
        if (firingInput.magnitude > 0.000001) {
			// If we got a valid input (nonzero and nonNaN), convert it from
			// Cartesian coordinates to polar coordinates.
			float firingRangeInRadians = firingRange * Mathf.PI/180f;
			// Acos of y gives the angle from straight up, between 0 and pi; input (1, 0) gives
			// pi/2.
			float angle = Mathf.Acos(firingInput.y);
		
			// If we're within firing range, fire in the input direction.
			if(Mathf.Abs(angle) < firingRangeInRadians) {
				gameObject.GetComponent<Gun>().Fire(firingInput * bulletSpeed);
			} else {
				// Fire at left or right idle point.
				if(firingInput.x < 0) {
					// Outside the cone, clamp to its left edge: with 60 degrees that is 150
					// degrees, about (-0.87, 0.5).
					gameObject.GetComponent<Gun>().Fire(
						new Vector2(
							Mathf.Cos(Mathf.PI/2 + firingRangeInRadians),
							Mathf.Sin(Mathf.PI/2 + firingRangeInRadians)) * bulletSpeed);
				} else {
					// Right edge, 30 degrees with the default range: about (0.87, 0.5).
					gameObject.GetComponent<Gun>().Fire(
						new Vector2(
							Mathf.Cos(Mathf.PI/2 - firingRangeInRadians),
							Mathf.Sin(Mathf.PI/2 - firingRangeInRadians)) * bulletSpeed);
				}
			}
		}
	}
}
