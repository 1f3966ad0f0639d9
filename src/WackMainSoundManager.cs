/*
 * Plays background and result music from static flags that other scripts can set; each Update acts
 * on a set flag once and clears it.
 */
using UnityEngine;

public class WackMainSoundManager : MonoBehaviour {

	public static bool playMainClip, playWinningClip, playFailedClip;
	public AudioClip mainClip, winningClip, failedClip;

	// Use this for initialization
	void Start () {
		// Setting playMainClip here starts the looping main clip at half volume on the first
		// Update.
		playMainClip = true;
		playWinningClip = false;
		playFailedClip = false;
	}
	
	// Update is called once per frame
	void Update () {
		if (playMainClip) {
			GetComponent<AudioSource> ().loop = true;
			GetComponent<AudioSource> ().volume = 0.5f;
			GetComponent<AudioSource> ().clip = mainClip;
			GetComponent<AudioSource> ().Play ();
			playMainClip = false;
		}

		// Each result clip plays once through PlayOneShot, after which its flag is cleared.
		if (playWinningClip) {
			GetComponent<AudioSource> ().clip = winningClip;
			GetComponent<AudioSource> ().PlayOneShot (winningClip);
			playWinningClip = false;
		}

		if (playFailedClip) {
			GetComponent<AudioSource> ().clip = failedClip;
			GetComponent<AudioSource> ().PlayOneShot (failedClip);
			playFailedClip = false;
		}
	}
}
