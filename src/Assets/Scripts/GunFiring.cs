#pragma warning disable 168
#pragma warning disable 219
using UnityEngine;

public class GunFiring : MonoBehaviour
{
    /// <summary>
    /// The trajectory and speed the gun should fire at.
    /// </summary>
    public Vector3 firingVelocity = new Vector3(0, -5, 0);

    /// <summary>
    /// A Gun is needed on the same object. The z of firingVelocity is dropped in the conversion to
    /// Vector2.
    /// </summary>
    void FixedUpdate()
    {
        // Keep the gun firing constantly
        GetComponent<Gun>().Fire(firingVelocity);
    }
}
