#pragma warning disable 168
#pragma warning disable 219
using UnityEngine;

/// <summary>
/// Base gun: Fire records a one-shot request, and FixedUpdate consumes it once the cooldown has
/// passed.
/// </summary>
public class Gun : MonoBehaviour {

    public GameObject bulletPrefab;

    /// <summary>
    /// The direction and speed to fire the bullet
    /// </summary>
    public Vector2 firingVelocity = Vector2.zero;

    /// <summary>
    /// If true, the gun will fire a bullet next FixedUpdate()
    /// </summary>
    internal bool firing;

    /// <summary>
    /// The amount of time since the gun last fired
    /// </summary>
    internal float timeSinceLastShot = 0;
    /// <summary>
    /// Minimum time in between shots
    /// </summary>
    public float cooldown = .25f;

	/// <summary>
	/// Start discards any inspector firingVelocity, so the velocity must come from Fire.
	/// </summary>
	void Start () {
		firing = false;
        // Reset the velocity; it is set again whenever the gun fires
        firingVelocity = Vector2.zero;
	}

    public void Fire(Vector2 velocity) {
        // Let the game know that the gun should start firing
        firing = true;
        // A request made during the cooldown waits, and only the latest velocity is used.
        firingVelocity = velocity;
    }
	
	// Runs on every physics step
	void FixedUpdate () {
        // The check is strictly greater, and the timer starts at 0, so even the first shot waits
        // out the cooldown. With a 0.02 s step and 0.25 cooldown, shots come about every 13 steps.
        if (firing && timeSinceLastShot > cooldown) {
            // bulletPrefab must have a SimpleBulletMover.
            Vector3 spawnPos = transform.position;
            spawnPos.z -= 0.05f;
            // Spawns the prefab at the position of the shooter. Quaternion.identity means we aren't changing the prefab's initial rotation
            GameObject bullet = (GameObject)Instantiate(bulletPrefab, spawnPos, Quaternion.identity);
            // Sets the velocity of the prefab
            bullet.GetComponent<SimpleBulletMover>().velocity = firingVelocity;
            // Remember to stop firing
            firing = false;
            timeSinceLastShot = 0;
        }
        timeSinceLastShot += Time.deltaTime;
	}
}
