/*
 * Destroys its object once it leaves the rectangle from -8 to 8 in x and -4 to 4 in y, checked
 * every frame.
 */
#pragma warning disable 168
#pragma warning disable 219
using UnityEngine;

public class Despawner : MonoBehaviour
{
    // Despawns any objects that go outside the playfield
	void Update () {
        if (transform.position.y > 4f)
        {
            Destroy(gameObject);
        }
        if (transform.position.y < -4f)
        {
            Destroy(gameObject);
        }
        if (transform.position.x > 8f)
        {
            Destroy(gameObject);
        }
        if (transform.position.x < -8f)
        {
            Destroy(gameObject);
        }
	}
}
