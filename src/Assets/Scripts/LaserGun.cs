/*
 * Turns one fire request into a burst of bullets. Once firing is set and the cooldown has passed,
 * a laser burst starts. During the burst, one bullet with firingVelocity is spawned per physics
 * step while more than laserDuration/density seconds have passed since the last one. The burst
 * ends once the step time summed over those spawns exceeds laserDuration.
 */
using UnityEngine;

public class LaserGun : Gun {
	
	private float timeSinceLaserStart;
	private bool inLaser;
	public int density = 100;
	public float laserDuration = 1f;
	
	void FixedUpdate () {
		if(firing && timeSinceLastShot > cooldown) {
			inLaser = true;
			timeSinceLaserStart = 0f;
		}
		// With the defaults the gap is 1/100 = 0.01 s, which is below Unity's default 0.02 s fixed
		// step, so a bullet comes out on every step of the burst.
		if(inLaser && timeSinceLastShot > laserDuration/density) {
			Vector3 firingPosition = transform.position;
			
			GameObject newBullet = (GameObject)Instantiate(bulletPrefab,
			                                               firingPosition,
			                                               Quaternion.identity);
			newBullet.GetComponent<SimpleBulletMover>().velocity = firingVelocity;
			timeSinceLastShot = 0f;
			timeSinceLaserStart += Time.deltaTime;
			if(timeSinceLaserStart > laserDuration) {
				inLaser = false;
			}
			firing = false;
		}
		timeSinceLastShot += Time.deltaTime;
	}
}
