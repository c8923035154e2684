#pragma warning disable 168
#pragma warning disable 219
using UnityEngine;

public class ConfigurableArcGun : Gun {

	/// <summary>
	/// An arc fires one bullet per cooldown. arcCooldown gates only the start of a new arc, timed
	/// from the arc's last bullet.
	/// </summary>
	bool inArc = false;

    /// <summary>
    /// The amount of time between discontinuous arcs of firing. Must be greater than <c>cooldown</c>.
    /// </summary>
    public float arcCooldown = 5f;

    /// <summary>
    /// The range between the positions of the first and last bullets in an arc, in degrees.
    /// </summary>
	public float spreadRange = 120f;

    /// <summary>
    /// The number of bullets in an arc. (There must be at least two.)
    /// </summary>
    public int numberOfBullets = 10;

	int currentBullet = 0;

	/// <summary>
	/// This runs only while firing stays set, and this class never clears it. Angles are measured
	/// from firingVelocity, read for each bullet, so changing it mid-arc bends the remaining shots.
	/// </summary>
	void FixedUpdate() {
        // When we are firing, fire in a nice arc
        if (firing) {
            // Start a new arc once the pause between arcs has passed
            if (!inArc && timeSinceLastShot > arcCooldown) {
                inArc = true;
            }
            if (inArc && timeSinceLastShot > cooldown && currentBullet < numberOfBullets) {
                // Find out where to put the bullets in this spread
                float initialAngle = -spreadRange/2;
                // Example: 120 degrees over 10 bullets gives steps of about 13.3, running from -60
                // to +60.
                float step = spreadRange/(numberOfBullets - 1);

                // Spawn a bullet
                GameObject bullet = (GameObject) Instantiate(bulletPrefab, transform.position, Quaternion.identity);

                // Angle in the proper direction relative to current gun orientation
                bullet.GetComponent<SimpleBulletMover>().velocity = Quaternion.AngleAxis(initialAngle + step * currentBullet, Vector3.forward) * firingVelocity;
                timeSinceLastShot = 0;
                currentBullet++;
            }

            // Reset after the last bullet so the next arc starts again from -spreadRange/2.
            if (currentBullet >= numberOfBullets) {
                inArc = false;
                currentBullet = 0;
            }
        }

        timeSinceLastShot += Time.deltaTime;
	}
}
