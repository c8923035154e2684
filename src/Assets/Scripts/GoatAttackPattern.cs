/*
 * Alternates leg swipes on the goat, right then left, with five seconds before each.
 */
#pragma warning disable 168
#pragma warning disable 219
using UnityEngine;

public class GoatAttackPattern : MonoBehaviour
{

    public GoatLegMover LegMoverR;
    public GoatLegMover LegMoverL;

    void Start()
    {
        // Start swiping
        StartCoroutine(RunAttackPattern());
    }

	/// <summary>
	/// Never exits on its own, so a full cycle takes ten seconds.
	/// </summary>
	System.Collections.IEnumerator RunAttackPattern() {
        while (true) {
            yield return new WaitForSeconds(5);
            LegMoverR.Swipe();
            yield return new WaitForSeconds(5);
            LegMoverL.Swipe();
        }
	}
}
