#pragma warning disable 168
#pragma warning disable 219
using UnityEngine;

[RequireComponent(typeof(Rigidbody))]

public class GoatBodyMover : MonoBehaviour
{
	/// <summary>
	/// The scaled amplitude of the sinusodial BODY swaying.
	/// </summary>
	public float amplitude = 1.5f;
	/// <summary>
	/// The scaled period of the sinusodial BODY swaying.
	/// </summary>
	public float period = 2.0f;
	/// <summary>
	/// The starting position of the BODY.
	/// </summary>
	public float restYPosition = -6.0f;
	
	/// <summary>
	/// The scaled speed that the BODY enters the scene.
	/// </summary>
	public float introSpeed = 1.0f;


	/// <summary>
	/// introOffset falls from 0 to restYPosition, which is an offset from the starting height: -6
	/// at speed 1 takes 6 s.
	/// </summary>
	private float centerPos;
	private float introOffset;



	void Start ()
	{

		introOffset = 0;
		centerPos = transform.position.y;

	}

	/// <summary>
	/// realtimeSinceStartup ignores time scale and matches GoatLegMover's sway phase. A full sway
	/// takes 2*period seconds, 4 s by default.
	/// </summary>
	void FixedUpdate ()
	{



		// Animate the bouncing of the BODY.
		rigidbody.position = new Vector3 (rigidbody.position.x, centerPos + introOffset + amplitude*Mathf.Sin(Time.realtimeSinceStartup*Mathf.PI/period), rigidbody.position.z);

		// Move the object onto the level.
		introOffset = Mathf.Max(restYPosition, introOffset - introSpeed * Time.deltaTime);
	}

}
