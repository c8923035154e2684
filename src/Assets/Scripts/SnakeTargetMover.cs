using UnityEngine;
[RequireComponent(typeof(Rigidbody))]

//snake targets move down to a rest height and sway back and forth
public class SnakeTargetMover : MonoBehaviour {
	
	private float centerPosition;
	
	public float amplitude = 2f;
    public float downSpeed = 0.2f;
    public float period = 4f;
    public float restPosition = 2f;
    
	//Starting the location zero of the sine wave to be the initial X position of the target.
	void Start () {
		centerPosition = rigidbody.position.x;
	}

	void FixedUpdate() {
	    float yCoord = restPosition; //default until reached
        // Descend at downSpeed until the rest height, then hold there.
        if(rigidbody.position.y > restPosition) {
            yCoord = rigidbody.position.y - downSpeed * Time.deltaTime;
        }
        
		// A full sway cycle takes 2 * period seconds: with period 4, it repeats every 8 s.
		rigidbody.position = new Vector3(centerPosition +
			amplitude * Mathf.Sin(Time.realtimeSinceStartup * Mathf.PI / period),
        yCoord,
        rigidbody.position.z);
	}
}
