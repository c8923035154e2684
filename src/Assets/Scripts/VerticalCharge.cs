/*
 * Every chargeCooldown seconds, pushes the object down through its Pusher until y reaches
 * chargeThreshold, then up until y reaches hoverThreshold. The down and up checks run in order
 * within one physics step, so the step that reaches the bottom also applies the first upward push.
 */
using UnityEngine;

[RequireComponent(typeof(Pusher))]
public class VerticalCharge : MonoBehaviour
{
    Pusher pusher;
    
    public float chargeCooldown = 12f;
    float timeSinceLastCharge;

    bool charging;
    
    public float downwardForce = 20;
    public float upwardForce = 5;
    
    public float hoverThreshold = 3;
    public float chargeThreshold = -3;

    bool moveDown, moveUp;
    
    void Start()
    {
        pusher = GetComponent<Pusher>();
    }

    void FixedUpdate()
    {
        if (timeSinceLastCharge >= chargeCooldown)
        {
            charging = true;
            moveDown = true;
            timeSinceLastCharge = 0;
        }

        if (charging)
        {
            if (moveDown)
            {
                if (transform.position.y <= chargeThreshold)
                {
                    moveDown = false;
                    moveUp = true;
                }
                else
                    pusher.AddForce(downwardForce * Vector3.down);
            }

            if (moveUp)
            {
                if (transform.position.y >= hoverThreshold)
                {
                    moveUp = false;
                    charging = false;
                }
                else
                    pusher.AddForce(upwardForce * Vector3.up);
            }
        }
        
        // The timer keeps counting during a charge, so the cooldown runs from the start of each
        // charge, not its end.
        timeSinceLastCharge += Time.deltaTime;
    }
}
