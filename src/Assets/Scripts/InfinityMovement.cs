using UnityEngine;

/// <summary>
/// Get enemies to move in an infinity cycle.
/// </summary>
public class InfinityMovement : MonoBehaviour
{

    /// <summary>
    /// The center of the infinity symbol.
    /// </summary>
    public float yCenter = 2;
    /// <summary>
    /// The y starts at 1, but Start replaces it with yCenter; x and z come from the spawn point.
    /// </summary>
    Vector3 center = Vector3.up;

    /// <summary>
    /// Half of the width of the symbol, from its center to its right-est point.
    /// </summary>
    public float xRadius = 4f;

    /// <summary>
    /// Half of the height of the symbol, from its center to its highest point.
    /// </summary>
    public float yRadius = 2f;

    /// <summary>
    /// The rate the enemy rotates around the symbol, measured in beats.
    /// </summary>
    public float cycleSpeed = 0.1f;

    /// <summary>
    /// The speed the enemy descends onto the path.
    /// </summary>
    public float downSpeed = -1f;

    float cycleState = 0f;
    bool centered = false;

    void Start()
    {
        // Start from the enemy's horizontal position
        center.x = gameObject.transform.position.x;
        center.y = yCenter;
        center.z = gameObject.transform.position.z;
    }

    /// <summary>
    /// Expanded, x = center.x - xRadius*sin(s) and y = center.y - yRadius*sin(2s), so the path
    /// starts at the center and y does two cycles per lap. A lap takes 1/cycleSpeed seconds, so 10
    /// s at 0.1.
    /// </summary>
    void FixedUpdate()
    {
        if (!centered)
        {
            // Get onto the infinity symbol's path
            transform.Translate(0, downSpeed * Time.deltaTime, 0, Space.World);
            if (gameObject.transform.position.y <= center.y)
            {
                // Snap to center.y so the path starts exactly at its crossing point.
                transform.Translate(0, center.y - gameObject.transform.position.y, 0, Space.World);
                centered = true;
            }
        }
        else
        {
            // Circle the symbol

            cycleState += 2 * Mathf.PI * Time.deltaTime * cycleSpeed;
            // Wrapping keeps the angle within one turn so precision does not degrade.
            if (cycleState >= 2 * Mathf.PI) cycleState -= 2 * Mathf.PI;

            // Y goes as a sine, starting from the center and descending. X goes as a sine centered at the end of the on-screen
            // part, so the coordinates are shifted exactly by 1/4 of a period.
            gameObject.transform.position = new Vector3(center.x + xRadius * Mathf.Cos(cycleState + (Mathf.PI / 2)), center.y + yRadius * Mathf.Sin(2 * (cycleState + (Mathf.PI / 2))), center.z);
        }
    }
}
