using UnityEngine;

public class ScoreInit : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// Shows the score carried across scenes in StartMenu's static field.
		GameObject.Find("ScoreNumber").GetComponent<GUIText>().text = StartMenu.playerScore.ToString();
	}
}
