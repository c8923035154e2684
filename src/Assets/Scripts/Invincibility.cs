#pragma warning disable 168
#pragma warning disable 219
using UnityEngine;
using System.Collections;

/// <summary>
/// Applies a Mega Man-style period of invincibility, where the player cannot die but blinks.
/// </summary>
public class Invincibility : MonoBehaviour
{
    /// <summary>
    /// Should the player be able to die during this time?
    /// </summary>
    public bool invincible;

    /// <summary>
    /// The duration of the blinking cycle.
    /// </summary>
    public float blinkPeriod = 0.05f;
    /// <summary>
    /// This grows even while not invincible, so the first toggle comes on the first frame once
    /// invincibility starts.
    /// </summary>
    float timeSinceLastBlink;

    /// <summary>
    /// How long the player should be on the blinking cycle, and be unable to die.
    /// </summary>
    public float invincibilityDuration = 2;

    void Start()
    {
        invincible = false;
        timeSinceLastBlink = 0;
    }

    void Update()
    {
        timeSinceLastBlink += Time.deltaTime;
        // blinkPeriod is the time between toggles. A full off-on cycle takes twice that, 0.1 s by
        // default.
        if (invincible && timeSinceLastBlink >= blinkPeriod)
        {

            GetComponent<MeshRenderer>().enabled = !GetComponent<MeshRenderer>().enabled;
            timeSinceLastBlink = 0;
        }
    }
    /// <summary>
    /// The public interface to start invincibility. Call when the player has just been hurt by regular means.
    /// </summary>
    public void StartInvincibility()
    {
        // Each call starts its own coroutine.
        StartCoroutine(RunInvincibility());
    }

    /// <summary>
    /// Coroutine that lets the player blink for a certain duration. Players become invincible at the start of the routine, and return to
    /// being damageable at the end.
    /// </summary>
    /// <returns></returns>
    IEnumerator RunInvincibility()
    {
        invincible = true;
        yield return new WaitForSeconds(invincibilityDuration);
        invincible = false;
        // Show the renderer again, since blinking may have left it hidden. A MeshRenderer is
        // required.
        gameObject.GetComponent<MeshRenderer>().enabled = true;
    }
}
