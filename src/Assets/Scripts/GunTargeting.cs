#pragma warning disable 168
#pragma warning disable 219
using UnityEngine;

[RequireComponent(typeof(Gun))]
public class GunTargeting : MonoBehaviour
{
    /// <summary>
    /// The object to fire the bullets at.
    /// </summary>
    public GameObject target;

    public float bulletSpeed = 5f;

    void FixedUpdate()
    {
        // Only fire while there is something to aim at
        if (target != null)
        {
            Gun gun = GetComponent<Gun>();

            // Fire at the target's current position.
            Vector2 targetDirection = target.transform.position - transform.position;
            gun.Fire(targetDirection.normalized * bulletSpeed);
        }
    }
}
