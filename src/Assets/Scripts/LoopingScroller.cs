/*
 * Scrolls the object along world Y each frame. Once y reaches endScrollAt, it jumps up by
 * startScrollAt minus endScrollAt so the scroll loops.
 */
using UnityEngine;

public class LoopingScroller : MonoBehaviour {
	
	public float scrollSpeed = -0.25f;
	public float endScrollAt = -30f;
	public float startScrollAt = 30f;
	// Update is called once per frame
	void Update () {
		gameObject.transform.Translate(Vector3.up * Time.deltaTime * scrollSpeed,
		                               Space.World);
		
		// With the defaults the jump is 30 - (-30) = 60 units, which takes an object at -30 back
		// to 30.
		if(gameObject.transform.position.y <= endScrollAt) {
			gameObject.transform.Translate(Vector3.up * (startScrollAt - endScrollAt), Space.World);
		}
	}
}
