#pragma warning disable 168
#pragma warning disable 219
using UnityEngine;

public class ConfigurableSpreadGun : Gun {

    //The range between the positions of the first and last bullets spawned (needs to be greater than 0)
    public float spreadRange = 120f;

    //The number of bullets spawned at the same time
    public int numberOfBullets = 5;

    void FixedUpdate()
    {
        // Only fire when we do want to fire, and only if we haven't fired in a while
        if (firing && timeSinceLastShot > cooldown)
        {
            Vector3 spawnPos = transform.position;

            // Find out where to put the bullets in this spread
            float initialAngle = -spreadRange/2;
            // Example: 120 degrees over 5 bullets gives a 30-degree step, so the bullets go at
            // -60, -30, 0, 30 and 60 relative to firingVelocity.
            float step = spreadRange/(numberOfBullets - 1);

            // Spawn the bullets
            for (int i = 0; i < numberOfBullets; i++)
            {
                GameObject bullet = (GameObject)Instantiate(bulletPrefab, spawnPos, Quaternion.identity);
                // Angle them in the proper direction relative to current gun orientation
                bullet.GetComponent<SimpleBulletMover>().velocity = Quaternion.AngleAxis(initialAngle + step * i, Vector3.forward) * firingVelocity;
            }

            // Stop firing
            firing = false;
            // The whole spread is one volley. Another needs a new Fire call after the cooldown.
            timeSinceLastShot = 0f;
        }
        timeSinceLastShot += Time.deltaTime;
    }
}
