using UnityEngine;

/// <summary>
/// Request-flag player, as WackSoundManager: each set flag plays its level's "hee hee" clip once
/// through this object's AudioSource and is cleared.
/// </summary>
public class MaximoInGameMusicManager : SoundRequestPlayer {

	public static bool playLevel1TurtleHeeHee, playLevel2TurtleHeeHee, playLevel3TurtleHeeHee, playLevel4TurtleHeeHee, playLevel5TurtleHeeHee,
					   playLevel6TurtleHeeHee, playLevel7TurtleHeeHee, playLevel8TurtleHeeHee, playLevel9TurtleHeeHee, playLevel10TurtleHeeHee;
	public AudioClip level1TurtleHeeHeeClip, level2TurtleHeeHeeClip, level3TurtleHeeHeeClip, level4TurtleHeeHeeClip, level5TurtleHeeHeeClip,
					 level6TurtleHeeHeeClip, level7TurtleHeeHeeClip, level8TurtleHeeHeeClip, level9TurtleHeeHeeClip, level10TurtleHeeHeeClip;

	// Update is called once per frame
	void Update () {
		Play (ref playLevel1TurtleHeeHee, level1TurtleHeeHeeClip);
		Play (ref playLevel2TurtleHeeHee, level2TurtleHeeHeeClip);
		Play (ref playLevel3TurtleHeeHee, level3TurtleHeeHeeClip);
		Play (ref playLevel4TurtleHeeHee, level4TurtleHeeHeeClip);
		Play (ref playLevel5TurtleHeeHee, level5TurtleHeeHeeClip);
		Play (ref playLevel6TurtleHeeHee, level6TurtleHeeHeeClip);
		Play (ref playLevel7TurtleHeeHee, level7TurtleHeeHeeClip);
		Play (ref playLevel8TurtleHeeHee, level8TurtleHeeHeeClip);
		Play (ref playLevel9TurtleHeeHee, level9TurtleHeeHeeClip);
		Play (ref playLevel10TurtleHeeHee, level10TurtleHeeHeeClip);
	}
}
