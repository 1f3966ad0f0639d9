/*
 * Holds twenty static request flags, ten per rabbit kind, each paired with an inspector clip, and
 * each Update passes every pair to the shared Play helper, which plays a set flag's clip and
 * clears it.
 */
using UnityEngine;

/// <summary>
/// Request-flag player, as WackSoundManager: each set "missed me" flag (R1/R2 = rabbit1/rabbit2,
/// L = level), raised by BoundScript, plays its clip once through this object's AudioSource and is
/// cleared.
/// </summary>
public class RabbitSoundManager : SoundRequestPlayer {

	/// <summary>
	/// Static so other scripts can raise them without a reference; a flag raised twice before the
	/// next Update still plays once, as a bool holds no count.
	/// </summary>
	public static bool missedMeR1L1, missedMeR1L2, missedMeR1L3, missedMeR1L4, missedMeR1L5,
					   missedMeR1L6, missedMeR1L7, missedMeR1L8, missedMeR1L9, missedMeR1L10;
	public static bool missedMeR2L1, missedMeR2L2, missedMeR2L3, missedMeR2L4, missedMeR2L5,
					   missedMeR2L6, missedMeR2L7, missedMeR2L8, missedMeR2L9, missedMeR2L10;
	public AudioClip missedMeR1L1Clip, missedMeR1L2Clip, missedMeR1L3Clip, missedMeR1L4Clip, missedMeR1L5Clip,
					 missedMeR1L6Clip, missedMeR1L7Clip, missedMeR1L8Clip, missedMeR1L9Clip, missedMeR1L10Clip;
	public AudioClip missedMeR2L1Clip, missedMeR2L2Clip, missedMeR2L3Clip, missedMeR2L4Clip, missedMeR2L5Clip,
					 missedMeR2L6Clip, missedMeR2L7Clip, missedMeR2L8Clip, missedMeR2L9Clip, missedMeR2L10Clip;

	// Update is called once per frame
	void Update () {
		// All twenty are checked in the same Update, so several flags raised together start their
		// clips in one frame and overlap, since PlayOneShot does not stop sounds already playing.
		Play (ref missedMeR1L1, missedMeR1L1Clip);
		Play (ref missedMeR1L2, missedMeR1L2Clip);
		Play (ref missedMeR1L3, missedMeR1L3Clip);
		Play (ref missedMeR1L4, missedMeR1L4Clip);
		Play (ref missedMeR1L5, missedMeR1L5Clip);
		Play (ref missedMeR1L6, missedMeR1L6Clip);
		Play (ref missedMeR1L7, missedMeR1L7Clip);
		Play (ref missedMeR1L8, missedMeR1L8Clip);
		Play (ref missedMeR1L9, missedMeR1L9Clip);
		Play (ref missedMeR1L10, missedMeR1L10Clip);
		Play (ref missedMeR2L1, missedMeR2L1Clip);
		Play (ref missedMeR2L2, missedMeR2L2Clip);
		Play (ref missedMeR2L3, missedMeR2L3Clip);
		Play (ref missedMeR2L4, missedMeR2L4Clip);
		Play (ref missedMeR2L5, missedMeR2L5Clip);
		Play (ref missedMeR2L6, missedMeR2L6Clip);
		Play (ref missedMeR2L7, missedMeR2L7Clip);
		Play (ref missedMeR2L8, missedMeR2L8Clip);
		Play (ref missedMeR2L9, missedMeR2L9Clip);
		Play (ref missedMeR2L10, missedMeR2L10Clip);
	}
}
