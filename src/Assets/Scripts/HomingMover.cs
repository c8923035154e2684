#pragma warning disable 168
#pragma warning disable 219
using UnityEngine;

[RequireComponent(typeof(Pusher))]
public class HomingMover : MonoBehaviour
{
    /// <summary>
    /// The object that this object is drawn to.
    /// </summary>
    public GameObject objectToHomeOn;

    /// <summary>
    /// The strength of the object's tendency to drift to the bottom of the screen.
    /// </summary>
    public float downwardForce = 10;

    /// <summary>
    /// Determines how strong the object's homing is. The farther away the object is
    /// from the <c>objectToHomeOn</c>, the weaker the homing is.
    /// </summary>
    public float homingForce = 10;

    /// <summary>
    /// The horizontal push is homingForce divided by distance: 10 at 5 units gives 2. A negative
    /// homingForce pushes away instead. The downward force applies every step regardless.
    /// </summary>
    void FixedUpdate()
    {
        // The horizontal force is added only when the x gap is not about zero, which also keeps
        // the distance divided by above zero.
        Pusher pusher = GetComponent<Pusher>();

        // Drift down offscreen, in case you want an object that goes down and towards the player
        pusher.AddForce(downwardForce * Vector3.down);

        // If objectToHomeOn is set
        if (objectToHomeOn != null)
        {
            // If objectToHomeOn is to the right of this object, set this object's horizontal force to the right.
            // Otherwise, set the force to the left.
            Vector3 horizontalForce = (objectToHomeOn.transform.position.x > transform.position.x) ? Vector3.right : Vector3.left;

            // Unless this object is directly beneath objectToHomeOn, set the horizontal force
            if (!Mathf.Approximately(objectToHomeOn.transform.position.x - transform.position.x, 0))
            {
                // weaken the force the farther away the destination is
                pusher.AddForce(horizontalForce * (homingForce / (objectToHomeOn.transform.position - transform.position).magnitude));
            }
        }
    }
}
