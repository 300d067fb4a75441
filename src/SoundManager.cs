/*
 * Keeps the most recently started instance in a static field for playing the tap sound.
 */
using UnityEngine;

public class SoundManager : MonoBehaviour {

	public static SoundManager acInstance;
	public AudioSource tapsound;

	void Start () {
		acInstance = this;
	}

	public void PlayTapsound () {
		tapsound.Play ();
	}
}
