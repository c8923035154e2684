using UnityEngine;

public class SpreadGun : Gun {

	void FixedUpdate () {
		if(firing && timeSinceLastShot > cooldown) {
			Vector3 firingPosition = transform.position;
			// The first bullet leaves at -45 degrees, then 0, then +45 from the aimed direction.
			firingPosition.z -= 0.05f;
			
			// We have to use 45 degrees instead of 90 because the components max
			// out at 1/sqrt(2) instead of 1.
			firingVelocity = Quaternion.AngleAxis(-45f, Vector3.forward) *
							 firingVelocity;
			
			// Fire three bullets
			for(int i = 0; i < 3; i++) {
				GameObject newBullet = (GameObject)Instantiate(bulletPrefab,
                                                           	firingPosition,
                                                           	Quaternion.identity);

			    // Determine its velocity and initialize it.
				newBullet.GetComponent<SimpleBulletMover>().velocity =
					firingVelocity;
				
				// 45 degrees instead of 90 because the velocity max out at 
				// 1/sqrt(2) instead of 1.
				firingVelocity = Quaternion.AngleAxis(45f, Vector3.forward) *
								 firingVelocity;
			}
			// Another volley waits until firing is set again.
			firing = false;
            timeSinceLastShot = 0;
		}

		// Counts while idle so the cooldown can elapse.
		timeSinceLastShot += Time.deltaTime;
	}
}
