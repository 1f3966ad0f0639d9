/*
 * Plays one looping background track per level on the attached AudioSource, picking the clip from
 * EggSpawner.level. The static flags work as one-shot requests: Start and refresh raise the flag
 * for the current level, and the next Update consumes it by assigning the clip, playing it and
 * clearing the flag, so each track starts once per request. Update also stops the source while
 * TimerScript.levelUp or levelFailed is set, except at level 10. The class itself only ever sets
 * playLevel10Complete to false, so the completion clip plays only when code outside this class
 * raises that flag.
 */
using UnityEngine;

public class MusicManager : MonoBehaviour {
	/// <summary>
	/// One clip per level, matched to EggSpawner.level values 1 to 10 by the branches in Update.
	/// </summary>
	public AudioClip level1AudioClip;
	public AudioClip level2AudioClip;
	public AudioClip level3AudioClip;
	public AudioClip level4AudioClip;
	public AudioClip level5AudioClip;
	public AudioClip level6AudioClip;
	public AudioClip level7AudioClip;
	public AudioClip level8AudioClip;
	public AudioClip level9AudioClip;
	public AudioClip level10AudioClip;
	/// <summary>
	/// Played once, without looping and at full volume, when playLevel10Complete is raised at level
	/// 10.
	/// </summary>
	public AudioClip level10CompleteClip;
	/// <summary>
	/// Static so the static refresh method and other scripts can raise them without a reference to
	/// this component; each one is cleared by Update as soon as its clip starts.
	/// </summary>
	public static bool playLevel1;
	public static bool playLevel2;
	public static bool playLevel3;
	public static bool playLevel4;
	public static bool playLevel5;
	public static bool playLevel6;
	public static bool playLevel7;
	public static bool playLevel8;
	public static bool playLevel9;
	public static bool playLevel10;
	public static bool playLevel10Complete;


	/// <summary>
	/// Clears every request first, because static fields keep their values across scene loads, then
	/// raises only the one for the current level. The 0.5 volume set here is replaced by 0.75 when
	/// a level track starts.
	/// </summary>
	void Start () {
		GetComponent<AudioSource>().volume = 0.5f;
		playLevel1 = false;
		playLevel2 = false;
		playLevel3 = false;
		playLevel4 = false;
		playLevel5 = false;
		playLevel6 = false;
		playLevel7 = false;
		playLevel8 = false;
		playLevel9 = false;
		playLevel10 = false;
		playLevel10Complete = false;
		
		// A level outside 1 to 10 raises no flag, so no track starts.
		if(EggSpawner.level == 1) {
			playLevel1 = true;
		}
		if(EggSpawner.level == 2) {
			playLevel2 = true;
		}
		if(EggSpawner.level == 3) {
			playLevel3 = true;
		}
		if(EggSpawner.level == 4) {
			playLevel4 = true;
		}
		if(EggSpawner.level == 5) {
			playLevel5 = true;
		}
		if(EggSpawner.level == 6) {
			playLevel6 = true;
		}
		if(EggSpawner.level == 7) {
			playLevel7 = true;
		}
		if(EggSpawner.level == 8) {
			playLevel8 = true;
		}
		if(EggSpawner.level == 9) {
			playLevel9 = true;
		}
		if(EggSpawner.level == 10) {
			playLevel10 = true; 
			playLevel10Complete = false;
		}
	}
	
	/// <summary>
	/// The stop check runs before the play branches. While levelUp or levelFailed stays true, the
	/// source is stopped again every frame, so a track started on that frame does not keep playing
	/// until those flags clear.
	/// </summary>
	void Update () {
		//KeepBGMusic the script will check when a level ends and stop the audiosource
		if(TimerScript.levelUp ||TimerScript.levelFailed){
			if(EggSpawner.level < 10) { //10 is the certificate page so music should still play
				GetComponent<AudioSource>().Stop();
				print ("audio stopped...");
			}	
		}
		
		//decides which clip to grab depending on what level player is and assigns it to the source 
		//then plys the music
		if(EggSpawner.level == 1 && playLevel1 == true) {
			// Play() restarts the clip from its beginning, so the flag is cleared right after it;
			// if it stayed set, the track would restart on every frame.
			GetComponent<AudioSource>().loop = true;
			GetComponent<AudioSource>().volume = 0.75f;
			GetComponent<AudioSource>().clip = level1AudioClip;
			GetComponent<AudioSource>().Play();
			playLevel1 = false;
		}
		if(EggSpawner.level == 2 && playLevel2 == true) {
			GetComponent<AudioSource>().volume = 0.75f;
			GetComponent<AudioSource>().loop = true;
			GetComponent<AudioSource>().clip = level2AudioClip;
			GetComponent<AudioSource>().Play();
			playLevel2 = false;
		}
		if(EggSpawner.level == 3 && playLevel3 == true) {
			GetComponent<AudioSource>().volume = 0.75f;
			GetComponent<AudioSource>().loop = true;
			GetComponent<AudioSource>().clip = level3AudioClip;
			GetComponent<AudioSource>().Play();
			playLevel3 = false;
		}
		if(EggSpawner.level == 4 && playLevel4 == true) {
			GetComponent<AudioSource>().volume = 0.75f;
			GetComponent<AudioSource>().loop = true;
			GetComponent<AudioSource>().clip = level4AudioClip;
			GetComponent<AudioSource>().Play();
			playLevel4 = false;
		}
		if(EggSpawner.level == 5 && playLevel5 == true) {
			GetComponent<AudioSource>().volume = 0.75f;
			GetComponent<AudioSource>().loop = true;
			GetComponent<AudioSource>().clip = level5AudioClip;
			GetComponent<AudioSource>().Play();
			playLevel5 = false;
		}
		if(EggSpawner.level == 6 && playLevel6 == true) {
			GetComponent<AudioSource>().volume = 0.75f;
			GetComponent<AudioSource>().loop = true;
			GetComponent<AudioSource>().clip = level6AudioClip;
			GetComponent<AudioSource>().Play();
			playLevel6 = false;
		}
		if(EggSpawner.level == 7 && playLevel7 == true) {
			GetComponent<AudioSource>().volume = 0.75f;
			GetComponent<AudioSource>().loop = true;
			GetComponent<AudioSource>().clip = level7AudioClip;
			GetComponent<AudioSource>().Play();
			playLevel7 = false;
		}
		if(EggSpawner.level == 8 && playLevel8 == true) {
			GetComponent<AudioSource>().volume = 0.75f;
			GetComponent<AudioSource>().loop = true;
			GetComponent<AudioSource>().clip = level8AudioClip;
			GetComponent<AudioSource>().Play();
			playLevel8 = false;
		}
		if(EggSpawner.level == 9 && playLevel9 == true) {
			GetComponent<AudioSource>().volume = 0.75f;
			GetComponent<AudioSource>().loop = true;
			GetComponent<AudioSource>().clip = level9AudioClip;
			GetComponent<AudioSource>().Play();
			playLevel9 = false;
		}
		// Level 10 starts its looping track first; the completion clip later replaces it when
		// playLevel10Complete is raised.
		if(EggSpawner.level == 10 && playLevel10 == true) {
			GetComponent<AudioSource>().volume = 0.75f;
			GetComponent<AudioSource>().loop = true;
			GetComponent<AudioSource>().clip = level10AudioClip;
			GetComponent<AudioSource>().Play();
			playLevel10 = false;
		}
		
		//this music is played when player reached certificate page 
		if(EggSpawner.level == 10 && playLevel10Complete == true) {
			//stop background music and play the certificate music
			GetComponent<AudioSource>().Stop();
			print ("audio is playing " + GetComponent<AudioSource>().isPlaying);
			// Full volume and no loop, so the completion clip plays once and louder than the 0.75
			// level tracks.
			GetComponent<AudioSource>().volume = 1;
			GetComponent<AudioSource>().loop = false;
			GetComponent<AudioSource>().clip = level10CompleteClip;
			GetComponent<AudioSource>().Play();
			print (" certificate audio is playing " + GetComponent<AudioSource>().isPlaying + " Timescale "+Time.timeScale);
			// Cleared so the completion clip is not restarted on each following frame.
			playLevel10Complete = false;
		}
	}
	
	//on load of the next level / Update() method will assign and play correct music
	public static void refresh(){
		// Unlike Start, this does not clear the other flags, so a request for a different level
		// that was never consumed stays set and fires only if EggSpawner.level later matches it.
		// The clip itself starts on the next Update of the active instance.
		if(EggSpawner.level == 1) {
			playLevel1 = true;
		}
		if(EggSpawner.level == 2) {
			playLevel2 = true;
		}
		if(EggSpawner.level == 3) {
			playLevel3 = true;
		}
		if(EggSpawner.level == 4) {
			playLevel4 = true;
		}
		if(EggSpawner.level == 5) {
			playLevel5 = true;
		}
		if(EggSpawner.level == 6) {
			playLevel6 = true;
		}
		if(EggSpawner.level == 7) {
			playLevel7 = true;
		}
		if(EggSpawner.level == 8) {
			playLevel8 = true;
		}
		if(EggSpawner.level == 9) {
			playLevel9 = true;
		}
		if(EggSpawner.level == 10) {
			playLevel10 = true; 
			playLevel10Complete = false;
		}
	}
}
