using UnityEngine;

public class LevelTransition : MonoBehaviour {
	
	public float timeToNextLevel = 10f;
	public string nextLevel = "Level 2";
	
	// Update is called once per frame
	void Update () {
		timeToNextLevel -= Time.deltaTime;
		
		if(timeToNextLevel <= 0) {
			Application.LoadLevel (nextLevel);
		}
	}
}
