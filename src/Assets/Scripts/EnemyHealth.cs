#pragma warning disable 168
#pragma warning disable 219
using UnityEngine;

public class EnemyHealth : MonoBehaviour {
    /// <summary>
	/// How much damage the enemy can take before being destroyed.
	/// </summary>
	public float maxHealth = 3f;
	public float health;

    /// <summary>
    /// The prefab to spawn when this enemy is killed. Can be null.
    /// </summary>
    public GameObject deathExplosion;

	void Start() {
		health = maxHealth;
	}

    void OnTriggerEnter(Collider other) {
        // If it's been bumped by a bullet by a player...
        if (other.gameObject.layer == 8) {
            Destroy(other.gameObject);

            health -= other.GetComponent<Damage>().damage;
            if (health <= 0)
            {
                // Explode
                if (deathExplosion != null)
                    Instantiate(deathExplosion, gameObject.transform.position, gameObject.transform.rotation);

                // Destroy is deferred to the end of the frame, so the scoring below still runs.
                Destroy(gameObject);
                // Keep track of how well people have been doing
                StartMenu.playerScore += Mathf.RoundToInt(maxHealth) * 100;
                // An object named ScoreNumber with a GUIText must exist.
                GameObject.Find("ScoreNumber").GetComponent<GUIText>().text = StartMenu.playerScore.ToString();
            }
        }
    }
}
