using UnityEngine;

public class MirrorSpreadGun : ConfigurableSpreadGun {
    
    void FixedUpdate () {
        if(firing && timeSinceLastShot > cooldown) {
            // With spreadRange 60 and 5 bullets, angles run -30, -15, 0, 15, 30 around each
            // direction.
            Vector3 firingPosition = transform.position;
            
            // Compute the initial angle of the first bullet.
            float angle = -spreadRange/2f;

            // Compute the angle by which to increment each subsequent bullet.
            float angleDelta = spreadRange / (numberOfBullets - 1);

            // The first set of bullets goes to one side, then the second set of
            // bullets goes to the opposite side.
            //
            // To do that, we'll rotate the target vector and fire all bullets
            // again.
            firingVelocity = Quaternion.AngleAxis(90f, Vector3.forward) *firingVelocity;

            // Now fire the bullets.
            for(int i = 0; i < numberOfBullets; i++) {
                // Spawn the bullet.
			    GameObject newBullet = (GameObject)Instantiate(bulletPrefab,
                                                               firingPosition,
                                                               Quaternion.identity);

                // Determine its velocity and initialize it.
                newBullet.GetComponent<SimpleBulletMover>().velocity =
                    Quaternion.AngleAxis(angle + angleDelta*i, Vector3.forward) *
                    firingVelocity;
            }
            
            // Now invert the direction and fire again.
            firingVelocity = Quaternion.AngleAxis(180f, Vector3.forward) * firingVelocity;

            // Same fan as the first loop, now centered on the opposite direction.
            for(int i = 0; i < numberOfBullets; i++) {
                // Spawn the bullet.
			    GameObject newBullet = (GameObject)Instantiate(bulletPrefab,
                                                               firingPosition,
                                                               Quaternion.identity);

                // Determine its velocity and initialize it.
                newBullet.GetComponent<SimpleBulletMover>().velocity =
                    Quaternion.AngleAxis(angle + angleDelta*i, Vector3.forward) *
                    firingVelocity;
            }
            
			// Another double volley waits until firing is set again.
			firing = false;
            timeSinceLastShot = 0;
		}

        // Counts while idle too, so a shot is ready as soon as the cooldown passes.
        timeSinceLastShot += Time.deltaTime;
	}
}
