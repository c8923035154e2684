#pragma warning disable 168
#pragma warning disable 219
using UnityEngine;

[RequireComponent(typeof(Rigidbody))]
public class GoatLegMover : MonoBehaviour
{
	/// <summary>
	/// The scaled amplitude of the sinusodial LEG-up-down swaying.
	/// </summary>
	public float amplitude = 1.0f;
	/// <summary>
	/// The scaled period of the sinusodial LEG-up-down swaying.
	/// </summary>
	public float period = 2.0f;


	/// <summary>
	/// The length of time that the LEG swaying occurs.
	/// </summary>
	public float swipeDuration = 3.0f;

	/// <summary>
	/// The scaled radius of the LEG swipe.
	/// </summary>
	public Vector2 swipeRadius = new Vector2(-15, -2);

	/// <summary>
	/// The starting position of the LEG.
	/// </summary>
	public float restYPosition = -7.778f;
	
	/// <summary>
	/// The scaled speed that the LEG enters the scene.
	/// </summary>
	public float introSpeed = 1.0f;


	private Vector3 centerPos;
	private float introOffset;

	private bool swiping;
	private float swipeTimer;
	private Vector2 swipeOffset = Vector2.zero;


	/// <summary>
	/// A call made during a swipe only keeps the flag set; it does not restart the timer.
	/// </summary>
	public void Swipe() {
		swiping = true;
	}

	void Start ()
	{
		swipeTimer = 0;
		introOffset = 0;
		centerPos = rigidbody.position;

		// Made absolute here, then turned back into an offset from centerPos in FixedUpdate, so
		// the clamp stays at the configured offset.
		restYPosition += transform.position.y;
	}

	void FixedUpdate ()
	{
		

		if(swiping) {
			if(swipeTimer >= swipeDuration) {
				swiping = false;
				swipeTimer = 0;
				swipeOffset = Vector2.zero;
			}
			else {
				// Ease the swipe progress in and out over the swipe duration
				float t = (1 - Mathf.Cos((swipeTimer/swipeDuration) * (2*Mathf.PI)))/2;
				// t rises from 0 to 1 and back over swipeDuration, so the peak offset at mid-swipe
				// is (swipeRadius.x/2, swipeRadius.y): (-7.5, -2) by default.
				swipeOffset = new Vector2(swipeRadius.x * (1 - Mathf.Cos((t)*Mathf.PI/2))/2, swipeRadius.y * Mathf.Sin(t*Mathf.PI/2));
			}
			swipeTimer += Time.deltaTime;
		}

		// Animate the bouncing and leg swiping.
		rigidbody.position = new Vector3 (centerPos.x + swipeOffset.x, centerPos.y + introOffset + amplitude*Mathf.Sin(Time.realtimeSinceStartup*Mathf.PI/period) + swipeOffset.y, rigidbody.position.z);
		
		// Move the object onto the level.
		introOffset = Mathf.Max(restYPosition - centerPos.y, introOffset - introSpeed * Time.deltaTime);



	}

}
