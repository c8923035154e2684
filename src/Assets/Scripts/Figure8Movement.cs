using UnityEngine;

public class Figure8Movement : MonoBehaviour
{
    /// <summary>
    /// The center of the figure 8.
    /// </summary>
    public Vector3 center = Vector3.zero;

    /// <summary>
    /// Half of the width of the figure 8 (the distance from the center to the rightmost point).
    /// </summary>
    public float xRadius = 1f;

    /// <summary>
    /// How far up and down the figure 8 covers, from the center.
    /// </summary>
    public float yRadius = 2f;

    /// <summary>
    /// How fast the enemies go around the figure 8.
    /// </summary>
    public float cycleSpeed = 0.5f;

    /// <summary>
    /// How fast the enemies drop to get onto the figure 8 path.
    /// </summary>
    public float downSpeed = -1f;

    float cycleState = 0f;
    bool centered = false;

    /// <summary>
    /// Only x and z come from the spawn point. center.y keeps its inspector value as the height to
    /// drop to, and it is the top of the path.
    /// </summary>
    void Start() {
        // Oscillate from the horizontal position
        center.x = gameObject.transform.position.x;
        center.z = gameObject.transform.position.z;
    }

    /// <summary>
    /// The path runs from center.y down to center.y - 2*yRadius: with yRadius 2, that is 4 units.
    /// One lap takes 1/cycleSpeed seconds, so 2 s at 0.5.
    /// </summary>
    void FixedUpdate() {
        // Get onto the figure 8 path
        if (!centered) {
            transform.Translate(0, downSpeed * Time.deltaTime, 0, Space.World);
            if (gameObject.transform.position.y <= center.y) {
                // Snap exactly onto center.y so the loop starts without a jump left by overshoot.
                transform.Translate(0, center.y - gameObject.transform.position.y, 0, Space.World);
                centered = true;
            }
        }
        else {
            // Move along the figure 8
            cycleState += 2*Mathf.PI*Time.deltaTime*cycleSpeed;
            // Wrapping keeps cycleState within one turn so float precision does not degrade.
            if (cycleState >= 2*Mathf.PI) cycleState -= 2*Mathf.PI;

            // Y goes as a cosine, so the path starts at the center and dips below it. X oscillates twice as fast,
            // which traces the two loops of the figure.
            gameObject.transform.position = new Vector3(center.x + xRadius * Mathf.Sin(2 * cycleState), center.y - yRadius + yRadius * Mathf.Cos(cycleState), center.z);
        }
    }
}
