using UnityEngine;

public class PlayerHealth : MonoBehaviour {
	
	public float health;
	public float maxHealth = 3f;
	public GameObject deathExplosion;
	
	void Start() {
		health = maxHealth;
	}
	
	void OnTriggerStay(Collider other) {

		//If invincible return so you cant take damage.
		if(GetComponent<Invincibility>().invincible){
			// Skips damage and bullet removal alike while invincible.
			return;
		}

		// Only layers 9 and 10 hurt, and both need a Damage component.
		if(other.gameObject.layer == 9 ||
		   other.gameObject.layer == 10) {
			if(other.gameObject.layer == 9) {
			 	//Destroy the bullet without blowing up the player if the bullet was an enemy bullet.
			   	Destroy(other.gameObject);
			}
			
			health -= other.GetComponent<Damage>().damage;

			//Start invincibility coroutine.
			GetComponent<Invincibility>().StartInvincibility();
			
			// The explosion is spawned before the player is destroyed, at its last transform.
			if(health <= 0) {
				Instantiate(deathExplosion, gameObject.transform.position, gameObject.transform.rotation);
				Destroy(gameObject);
			}
		}
			
	}
}
