/*
 * Shoot starts a coroutine that waits one second and then ends.
 */
#pragma warning disable 168
#pragma warning disable 219
using UnityEngine;
using System.Collections;

public class GoatShooter : MonoBehaviour {

    public void Shoot() {
		StartCoroutine(ShootingPattern());
	}

	IEnumerator ShootingPattern() {
		yield return new WaitForSeconds(1);
	}
}
