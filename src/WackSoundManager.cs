/*
 * Plays splash sounds on request: other scripts set one of seven static flags, and the next Update
 * plays the matching clip once and clears that flag. Start resets all flags, so a request made
 * before this object starts may be dropped.
 */
using UnityEngine;

public class WackSoundManager : MonoBehaviour {

	public static bool isApplePieSound, isPuddingSound, isIceCreamSound, isMilkSound, isMudSound, isTomatoSound, isWaterSound;
	public AudioClip applePieSplashSound, puddingSplashSound, iceCreamSplashSound, milkSplashSound, mudSplashSound, tomatoSplashSound, waterSplashSound;

	// Use this for initialization
	void Start () {
		isApplePieSound = false;
		isPuddingSound = false;
		isIceCreamSound = false;
		isMilkSound = false;
		isMudSound = false;
		isTomatoSound = false;
		isWaterSound = false;
	}
	
	// Update is called once per frame
	void Update () {
		// The checks are independent, so several flags set in the same frame all play as
		// overlapping one-shots, while a flag set twice before an Update still plays only once.
		if (isApplePieSound == true) {
			GetComponent<AudioSource> ().clip = applePieSplashSound;
			GetComponent<AudioSource> ().PlayOneShot (applePieSplashSound);
			isApplePieSound = false;
		}
		if (isPuddingSound == true) {
			GetComponent<AudioSource> ().clip = puddingSplashSound;
			GetComponent<AudioSource> ().PlayOneShot (puddingSplashSound);
			isPuddingSound = false;
		}
		if (isIceCreamSound == true) {
			GetComponent<AudioSource> ().clip = iceCreamSplashSound;
			GetComponent<AudioSource> ().PlayOneShot (iceCreamSplashSound);
			isIceCreamSound = false;
		}
		if (isMilkSound == true) {
			GetComponent<AudioSource> ().clip = milkSplashSound;
			GetComponent<AudioSource> ().PlayOneShot (milkSplashSound);
			isMilkSound = false;
		}
		if (isMudSound == true) {
			GetComponent<AudioSource> ().clip = mudSplashSound;
			GetComponent<AudioSource> ().PlayOneShot (mudSplashSound);
			isMudSound = false;
		}
		if (isTomatoSound == true) {
			GetComponent<AudioSource> ().clip = tomatoSplashSound;
			GetComponent<AudioSource> ().PlayOneShot (tomatoSplashSound);
			isTomatoSound = false;
		}
		if (isWaterSound == true) {
			GetComponent<AudioSource> ().clip = waterSplashSound;
			GetComponent<AudioSource> ().PlayOneShot (waterSplashSound);
			isWaterSound = false;
		}
	}
}
