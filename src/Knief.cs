/*
 * Sets the shared game-over flag when a bomb-tagged collider touches a knife.
 */
using UnityEngine;

public class Knief : MonoBehaviour {

	public static bool isgameover;

	void OnTriggerEnter2D (Collider2D other) {
		if (other.tag == "bomb") {
			isgameover = true;
		}
	}
}
