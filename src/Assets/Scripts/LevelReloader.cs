using UnityEngine;

public class LevelReloader : MonoBehaviour {
	
	public float timeToReload = 6f;
	
	// Use this for initialization
	void Start () {
		// One life is spent each time this scene loads.
		StartMenu.playerLives -= 1;
	}

	// Update is called once per frame
	void Update () {
		timeToReload -= Time.deltaTime;
		
		if(timeToReload <= 0) {
			// At zero, reset score and lives before reloading this scene.
			if(StartMenu.playerLives == 0) {
				StartMenu.playerScore = 0;
				StartMenu.playerLives = 5;
			}
			Application.LoadLevel (Application.loadedLevel);
		}
	}
}
