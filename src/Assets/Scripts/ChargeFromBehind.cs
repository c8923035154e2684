#pragma warning disable 168
#pragma warning disable 219
using UnityEngine;

[RequireComponent(typeof(HomingMover))]
[RequireComponent(typeof(Pusher))]
public class ChargeFromBehind : MonoBehaviour
{
    /// <summary>
    /// How fast the object accelerates when it charges the player.
    /// </summary>
    public float chargeForce = 20f;

    /// <summary>
    /// The y coordinate of the path that indicates when the object is behind the player.
    /// </summary>
    public float chargeAtY = -2f;

    HomingMover homer;
    Pusher pusher;

    /// <summary>
    /// The direction to charge in.
    /// </summary>
    Vector3 chargeDirection = Vector3.zero;

    /// <summary>
    /// Has this enemy already charged the player?
    /// </summary>
    bool hasCharged = false;

    /// <summary>
    /// A Player-tagged object must exist when Start runs, or indexing the empty array throws.
    /// </summary>
    void Start()
    {
        homer = GetComponent<HomingMover>();
        pusher = GetComponent<Pusher>();

        // Home in on the player.
        homer.objectToHomeOn = GameObject.FindGameObjectsWithTag("Player")[0];
        // A negative homing force pushes sideways away from the player while the object drifts
        // down.
        homer.homingForce = -10;
    }

    /// <summary>
    /// chargeDirection is not normalized, so the charge force grows with the distance at the moment
    /// of charging: 3 units away gives 60 at the default chargeForce.
    /// </summary>
    void FixedUpdate()
    {
        if (!hasCharged)
        {
            // If behind the player, charge
            if (transform.position.y <= chargeAtY)
            {
                // Set before the player check, so the charge happens only once. With no player,
                // chargeDirection stays zero and the charge adds no force.
                hasCharged = true;
                if (homer.objectToHomeOn != null)
                {
                    // Remember which way to charge, based on current position
                    chargeDirection = homer.objectToHomeOn.transform.position - transform.position;
                    // Rotate the object so that it's pointed at the player in an easy-to-read way
                    float angle = Vector3.Angle(new Vector3(0, -1, 0), chargeDirection);
                    // Vector3.Angle is unsigned, so the player's side picks the rotation's sign.
                    if (chargeDirection.x <= 0)
                    {
                        transform.Rotate(0, 0, -angle);
                    }
                    else
                    {
                        transform.Rotate(0, 0, angle);
                    }
                }

                // Stop homing so the charge takes over
                homer.enabled = false;
            }
        }
        else
        {
            // Charge towards player's old position
            pusher.AddForce(chargeDirection * chargeForce);
        }
    }
}
