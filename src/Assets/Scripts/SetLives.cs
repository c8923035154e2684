using UnityEngine;

public class SetLives : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// Static lives count survives scene loads; shown as "x 5" before any deaths.
		GameObject.Find("LivesText").GetComponent<GUIText>().text = "x " + StartMenu.playerLives;
	}
}
