#pragma warning disable 168
#pragma warning disable 219
using UnityEngine;

public class CircleGun : Gun {

	/// <summary>
    /// The number of bullets comprising a circle. (The gun must be able to fire that quickly.)
    /// </summary>
    public int numBullets = 12;

    /// <summary>
    /// The speed, from zero, at which the bullets expand outwards from the center point.
    /// </summary>
    public float expansionSpeed = 0.2f;

    void FixedUpdate()
    {
        // Instead of firing, spawn a circle of bullets
        if (firing && timeSinceLastShot > cooldown)
        {
            Vector3 spawnPos = transform.position;
            spawnPos.z -= 0.05f;

            // Bullets are spaced evenly around the circle: 12 bullets sit 30 degrees apart.
            for (int i = 0; i < numBullets; i++)
            {
                // Find out how to angle the bullet
                float angle = i * 2 * Mathf.PI / numBullets;
                Vector2 deviation = expansionSpeed * new Vector2(Mathf.Cos(angle), Mathf.Sin(angle));
                GameObject bullet = (GameObject) Instantiate(bulletPrefab, spawnPos, Quaternion.identity);
                // Every bullet shares firingVelocity, so the ring travels with it while spreading
                // at expansionSpeed.
                bullet.GetComponent<SimpleBulletMover>().velocity = firingVelocity + deviation;
            }

            // One ring per Fire call. The request is cleared even when numBullets is zero.
            firing = false;
            timeSinceLastShot = 0f;
        }
        timeSinceLastShot += Time.deltaTime;
    }
}
