/*
 * Drifts downward at downSpeed units per second, with x swinging by amplitude around the starting
 * x as a sine of the current y.
 */
using UnityEngine;

public class WavyMover : MonoBehaviour
{
    float centerPosition;

    public float amplitude = 2;
    
    public float downSpeed = 2;
    
    void Start()
    {
        centerPosition = transform.position.x;
    }

    void FixedUpdate()
    {
        transform.position = new Vector3(centerPosition + amplitude * Mathf.Sin(transform.position.y), transform.position.y - downSpeed * Time.deltaTime, transform.position.z);
    }
}
