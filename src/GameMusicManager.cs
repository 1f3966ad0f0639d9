/*
 * Turns voice-line requests into sounds. A script sets one of the sixty static flags, and a later
 * Update passes that flag by reference, with its matching clip, to the inherited Play. The flags
 * are static, so a setter needs no reference to this object; the clips are instance fields set on
 * the component. Update visits all sixty flag and clip pairs every frame in a fixed order: band 1,
 * then 2, then 3. Within each band the colours run Black, Yellow, Red, Green, each with the same
 * five names in the same order.
 */
using UnityEngine;

/// <summary>
/// Voice lines, as WackSoundManager: EggDestroy raises a flag per level band (1 = levels 1-3,
/// 2 = 4-6, 3 = 7-10), egg colour and character; each set flag plays its clip once through this
/// object's AudioSource and is cleared.
/// </summary>
public class GameMusicManager : SoundRequestPlayer {

	/// <summary>
	/// Band 1 flags, one line per colour with five names each. This class clears a flag only by
	/// passing it to Play. A flag raised while no GameMusicManager is running stays as it is here
	/// until one runs.
	/// </summary>
	public static bool playLevel1BlackAlsarex, playLevel1BlackTalrelor, playLevel1BlackValtevik, playLevel1BlackLanrorio, playLevel1BlackFenvotra;
	public static bool playLevel1YellowAlsarex, playLevel1YellowTalrelor, playLevel1YellowValtevik, playLevel1YellowLanrorio, playLevel1YellowFenvotra;
	public static bool playLevel1RedAlsarex, playLevel1RedTalrelor, playLevel1RedValtevik, playLevel1RedLanrorio, playLevel1RedFenvotra;
	public static bool playLevel1GreenAlsarex, playLevel1GreenTalrelor, playLevel1GreenValtevik, playLevel1GreenLanrorio, playLevel1GreenFenvotra;
	/// <summary>
	/// Band 2 flags, laid out as in band 1.
	/// </summary>
	public static bool playLevel2BlackAlsarex, playLevel2BlackTalrelor, playLevel2BlackValtevik, playLevel2BlackLanrorio, playLevel2BlackFenvotra;
	public static bool playLevel2YellowAlsarex, playLevel2YellowTalrelor, playLevel2YellowValtevik, playLevel2YellowLanrorio, playLevel2YellowFenvotra;
	public static bool playLevel2RedAlsarex, playLevel2RedTalrelor, playLevel2RedValtevik, playLevel2RedLanrorio, playLevel2RedFenvotra;
	public static bool playLevel2GreenAlsarex, playLevel2GreenTalrelor, playLevel2GreenValtevik, playLevel2GreenLanrorio, playLevel2GreenFenvotra;
	/// <summary>
	/// Band 3 flags, laid out as in band 1.
	/// </summary>
	public static bool playLevel3BlackAlsarex, playLevel3BlackTalrelor, playLevel3BlackValtevik, playLevel3BlackLanrorio, playLevel3BlackFenvotra;
	public static bool playLevel3YellowAlsarex, playLevel3YellowTalrelor, playLevel3YellowValtevik, playLevel3YellowLanrorio, playLevel3YellowFenvotra;
	public static bool playLevel3RedAlsarex, playLevel3RedTalrelor, playLevel3RedValtevik, playLevel3RedLanrorio, playLevel3RedFenvotra;
	public static bool playLevel3GreenAlsarex, playLevel3GreenTalrelor, playLevel3GreenValtevik, playLevel3GreenLanrorio, playLevel3GreenFenvotra;

	/// <summary>
	/// There is one clip per flag: flag playLevelNColourName pairs with clip levelNColourNameClip,
	/// so playLevel2RedValtevik goes with level2RedValtevikClip. Only the Play calls in Update make
	/// that pairing, not the names themselves.
	/// </summary>
	public AudioClip level1BlackAlsarexClip, level1BlackTalrelorClip, level1BlackValtevikClip, level1BlackLanrorioClip, level1BlackFenvotraClip;
	public AudioClip level1YellowAlsarexClip, level1YellowTalrelorClip, level1YellowValtevikClip, level1YellowLanrorioClip, level1YellowFenvotraClip;
	public AudioClip level1RedAlsarexClip, level1RedTalrelorClip, level1RedValtevikClip, level1RedLanrorioClip, level1RedFenvotraClip;
	public AudioClip level1GreenAlsarexClip, level1GreenTalrelorClip, level1GreenValtevikClip, level1GreenLanrorioClip, level1GreenFenvotraClip;
	/// <summary>
	/// In the example, Program.Sounding fills each of these unset public AudioClip fields with a
	/// placeholder named after the field, such as level2BlackAlsarexClip.
	/// </summary>
	public AudioClip level2BlackAlsarexClip, level2BlackTalrelorClip, level2BlackValtevikClip, level2BlackLanrorioClip, level2BlackFenvotraClip;
	public AudioClip level2YellowAlsarexClip, level2YellowTalrelorClip, level2YellowValtevikClip, level2YellowLanrorioClip, level2YellowFenvotraClip;
	public AudioClip level2RedAlsarexClip, level2RedTalrelorClip, level2RedValtevikClip, level2RedLanrorioClip, level2RedFenvotraClip;
	public AudioClip level2GreenAlsarexClip, level2GreenTalrelorClip, level2GreenValtevikClip, level2GreenLanrorioClip, level2GreenFenvotraClip;
	/// <summary>
	/// Band 3 clips, which bring the count to sixty clip fields to match the sixty flags.
	/// </summary>
	public AudioClip level3BlackAlsarexClip, level3BlackTalrelorClip, level3BlackValtevikClip, level3BlackLanrorioClip, level3BlackFenvotraClip;
	public AudioClip level3YellowAlsarexClip, level3YellowTalrelorClip, level3YellowValtevikClip, level3YellowLanrorioClip, level3YellowFenvotraClip;
	public AudioClip level3RedAlsarexClip, level3RedTalrelorClip, level3RedValtevikClip, level3RedLanrorioClip, level3RedFenvotraClip;
	public AudioClip level3GreenAlsarexClip, level3GreenTalrelorClip, level3GreenValtevikClip, level3GreenLanrorioClip, level3GreenFenvotraClip;

	// Update is called once per frame
	void Update () {
		// Each flag goes by ref so that Play can clear the shared static itself. Flags raised in
		// the same frame reach Play in the order of these calls.
		Play (ref playLevel1BlackAlsarex, level1BlackAlsarexClip);
		Play (ref playLevel1BlackTalrelor, level1BlackTalrelorClip);
		Play (ref playLevel1BlackValtevik, level1BlackValtevikClip);
		Play (ref playLevel1BlackLanrorio, level1BlackLanrorioClip);
		Play (ref playLevel1BlackFenvotra, level1BlackFenvotraClip);
		Play (ref playLevel1YellowAlsarex, level1YellowAlsarexClip);
		Play (ref playLevel1YellowTalrelor, level1YellowTalrelorClip);
		Play (ref playLevel1YellowValtevik, level1YellowValtevikClip);
		Play (ref playLevel1YellowLanrorio, level1YellowLanrorioClip);
		Play (ref playLevel1YellowFenvotra, level1YellowFenvotraClip);
		Play (ref playLevel1RedAlsarex, level1RedAlsarexClip);
		Play (ref playLevel1RedTalrelor, level1RedTalrelorClip);
		Play (ref playLevel1RedValtevik, level1RedValtevikClip);
		Play (ref playLevel1RedLanrorio, level1RedLanrorioClip);
		Play (ref playLevel1RedFenvotra, level1RedFenvotraClip);
		Play (ref playLevel1GreenAlsarex, level1GreenAlsarexClip);
		Play (ref playLevel1GreenTalrelor, level1GreenTalrelorClip);
		Play (ref playLevel1GreenValtevik, level1GreenValtevikClip);
		Play (ref playLevel1GreenLanrorio, level1GreenLanrorioClip);
		Play (ref playLevel1GreenFenvotra, level1GreenFenvotraClip);

		// Band 2 repeats the same twenty pairs, colour then name, with 2 in place of 1.
		Play (ref playLevel2BlackAlsarex, level2BlackAlsarexClip);
		Play (ref playLevel2BlackTalrelor, level2BlackTalrelorClip);
		Play (ref playLevel2BlackValtevik, level2BlackValtevikClip);
		Play (ref playLevel2BlackLanrorio, level2BlackLanrorioClip);
		Play (ref playLevel2BlackFenvotra, level2BlackFenvotraClip);
		Play (ref playLevel2YellowAlsarex, level2YellowAlsarexClip);
		Play (ref playLevel2YellowTalrelor, level2YellowTalrelorClip);
		Play (ref playLevel2YellowValtevik, level2YellowValtevikClip);
		Play (ref playLevel2YellowLanrorio, level2YellowLanrorioClip);
		Play (ref playLevel2YellowFenvotra, level2YellowFenvotraClip);
		Play (ref playLevel2RedAlsarex, level2RedAlsarexClip);
		Play (ref playLevel2RedTalrelor, level2RedTalrelorClip);
		Play (ref playLevel2RedValtevik, level2RedValtevikClip);
		Play (ref playLevel2RedLanrorio, level2RedLanrorioClip);
		Play (ref playLevel2RedFenvotra, level2RedFenvotraClip);
		Play (ref playLevel2GreenAlsarex, level2GreenAlsarexClip);
		Play (ref playLevel2GreenTalrelor, level2GreenTalrelorClip);
		Play (ref playLevel2GreenValtevik, level2GreenValtevikClip);
		Play (ref playLevel2GreenLanrorio, level2GreenLanrorioClip);
		Play (ref playLevel2GreenFenvotra, level2GreenFenvotraClip);

		// Band 3 follows the same pattern with 3.
		Play (ref playLevel3BlackAlsarex, level3BlackAlsarexClip);
		Play (ref playLevel3BlackTalrelor, level3BlackTalrelorClip);
		Play (ref playLevel3BlackValtevik, level3BlackValtevikClip);
		Play (ref playLevel3BlackLanrorio, level3BlackLanrorioClip);
		Play (ref playLevel3BlackFenvotra, level3BlackFenvotraClip);
		Play (ref playLevel3YellowAlsarex, level3YellowAlsarexClip);
		Play (ref playLevel3YellowTalrelor, level3YellowTalrelorClip);
		Play (ref playLevel3YellowValtevik, level3YellowValtevikClip);
		Play (ref playLevel3YellowLanrorio, level3YellowLanrorioClip);
		Play (ref playLevel3YellowFenvotra, level3YellowFenvotraClip);
		Play (ref playLevel3RedAlsarex, level3RedAlsarexClip);
		Play (ref playLevel3RedTalrelor, level3RedTalrelorClip);
		Play (ref playLevel3RedValtevik, level3RedValtevikClip);
		Play (ref playLevel3RedLanrorio, level3RedLanrorioClip);
		Play (ref playLevel3RedFenvotra, level3RedFenvotraClip);
		Play (ref playLevel3GreenAlsarex, level3GreenAlsarexClip);
		Play (ref playLevel3GreenTalrelor, level3GreenTalrelorClip);
		Play (ref playLevel3GreenValtevik, level3GreenValtevikClip);
		Play (ref playLevel3GreenLanrorio, level3GreenLanrorioClip);
		// A new voice line needs three things: a flag, a clip and a Play call here. A flag with no
		// call is never cleared by this class.
		Play (ref playLevel3GreenFenvotra, level3GreenFenvotraClip);
	}
}
