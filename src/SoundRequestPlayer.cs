using UnityEngine;

/// <summary>
/// Shared body of the request-flag players (GameMusicManager, MaximoInGameMusicManager,
/// RabbitSoundManager): a set flag plays its clip once through this object's AudioSource.
/// </summary>
public class SoundRequestPlayer : MonoBehaviour {

	// Plays the clip once if its flag is set, then clears the flag.
	protected void Play (ref bool flag, AudioClip clip) {
		if (flag) {
			GetComponent<AudioSource> ().PlayOneShot (clip);
			flag = false;
		}
	}
}
