/*
 * Spins the object about world Z at propellerSpeed degrees per second, which is one turn per
 * second by default.
 */
using UnityEngine;

public class SharkPropeller : MonoBehaviour {
    public float propellerSpeed = 360f;
    
    void Update () {
		gameObject.transform.Rotate(Vector3.forward * Time.deltaTime * propellerSpeed,
		                               Space.World);
    }
}
