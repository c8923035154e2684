#pragma warning disable 168
#pragma warning disable 219
using UnityEngine;

public class ChargeStraightDown : MonoBehaviour
{
    /// <summary>
    /// The y velocity of the charging object.
    /// </summary>
    public float downSpeed = -2;

    void FixedUpdate() {
        // World space keeps the motion vertical however the object is rotated. A negative speed
        // moves it down.
        transform.Translate(0, downSpeed * Time.deltaTime, 0, Space.World);
    }
}
