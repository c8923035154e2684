/*
 * Shows a heart icon until the tagged player's health drops below threshold or no player exists;
 * Update only ever hides it, and Start is the only place that shows it again.
 */
using UnityEngine;

public class HeartOnOff : MonoBehaviour
{
    /// <summary>
    /// If the player's health is below this threshold, remove the heart.
    /// </summary>
    public float threshold = 3;

    void Start()
    {
        gameObject.GetComponent<GUITexture>().enabled = true;
    }

    void Update()
    {
        if (GameObject.FindGameObjectWithTag("Player") != null)
        {

            if (GameObject.FindGameObjectWithTag("Player").GetComponent<PlayerHealth>().health < threshold)
            {
                gameObject.GetComponent<GUITexture>().enabled = false;
            }

        }
        else
        {
            gameObject.GetComponent<GUITexture>().enabled = false;
        }
    }
}
