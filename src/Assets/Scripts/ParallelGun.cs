/*
 * When a fire request arrives after the cooldown, spawns two bullets side by side, both with
 * firingVelocity. It then clears the request and restarts the cooldown timer.
 */
using UnityEngine;

public class ParallelGun : Gun {
	
	public float bulletSpacing = 1f;
	
	void FixedUpdate () {
		if(firing && timeSinceLastShot > cooldown) {
			Vector3 firingPosition = transform.position;
			firingPosition.z -= 0.05f;
			// Starting half a spacing left and stepping one spacing right centres the pair on the
			// gun. With spacing 1, the bullets appear at x - 0.5 and x + 0.5.
			firingPosition.x -= bulletSpacing/2f;

            // Fire two bullets a certain distance apart.
			for(int i = 0; i < 2; i++) {
	            GameObject newBullet = (GameObject)Instantiate(bulletPrefab,
	                                                           firingPosition,
	                                                           Quaternion.identity);
            
	            newBullet.GetComponent<SimpleBulletMover>().velocity = firingVelocity;
				firingPosition.x += bulletSpacing;
			}
			firing = false;
			timeSinceLastShot = 0;
		}
		
		timeSinceLastShot += Time.deltaTime;
	}
}
