using UnityEngine;

public class LevelLoadVar : MonoBehaviour {
	
	public float timeToLoad = 15f;
	public string loadLevel = string.Empty;
	
	// Update is called once per frame
	void Update () {
		// Scaled time, so the countdown stops while timeScale is zero.
		timeToLoad -= Time.deltaTime;
		
		if(timeToLoad <= 0) {
			Application.LoadLevel(loadLevel);
		}
	}
}
