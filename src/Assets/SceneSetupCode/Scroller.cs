/*
 * Drifts the object along world Y at scrollSpeed units per second each physics step; the negative
 * default moves it down.
 */
using UnityEngine;

public class Scroller : MonoBehaviour {
	
	public float scrollSpeed = -0.25f;
	
	void FixedUpdate () {
		gameObject.transform.Translate(Vector3.up * Time.deltaTime * scrollSpeed,
		                               Space.World);
	}
}
