#pragma warning disable 168
#pragma warning disable 219
using UnityEngine;

[RequireComponent(typeof(Gun))]
public class BurstFiring : MonoBehaviour
{
    public float bulletSpeed = 5f;

    /// <summary>
    /// The direction to fire the bullets at.
    /// </summary>
    public Vector2 targetDirection = new Vector2(0, -1);

    /// <summary>
    /// Counts seconds into the current burst or pause. It starts paused, so the first burst begins
    /// only after pauseLength.
    /// </summary>
    float timeSinceSwitch = 0f;
    /// <summary>
    /// Has this enemy started a burst of bullets yet?
    /// </summary>
    public bool firing = false;

    /// <summary>
    /// How many beats in a burst?
    /// </summary>
    public float burstLength = 3;
    /// <summary>
    /// How many beats in a pause between bursts of bullets?
    /// </summary>
    public float pauseLength = 2;

    void FixedUpdate()
    {
        timeSinceSwitch += Time.deltaTime;

        // Switch between firing and pausing when appropriate
        if (timeSinceSwitch >= (firing ? burstLength : pauseLength))
        {
            // Subtracting instead of zeroing carries any overshoot into the next phase, so the
            // cycle does not drift over time.
            timeSinceSwitch -= (firing ? burstLength : pauseLength);
            firing = !firing;
        }

        // If currently firing, send more bullets
        if (firing)
        {
            // Fire is requested on every step while bursting; Gun's cooldown sets the actual rate.
            Gun gun = GetComponent<Gun>();

            // Fire in the assigned direction.
            gun.Fire(targetDirection.normalized * bulletSpeed);
        }
    }
}
