using UnityEngine;

/// <summary>
/// The rabbit level clock, as TimerScript: counts the level's time down with game time until the
/// level is won or failed, fails it at 0, and stands still while isPaused.
/// </summary>
public class MaximoTimerScript : MonoBehaviour {

	public static bool isPaused;
	public static bool levelUp;
	public static bool levelFailed;
	public static float secondsLeft;
	public static int numOfStars;

	// Use this for initialization
	void Start () {
		levelUp = false;
		levelFailed = false;

		if (MexicanShootScript.level == 1) { secondsLeft = MexicanConstatntScript.level1Time; }
		if (MexicanShootScript.level == 2) { secondsLeft = MexicanConstatntScript.level2Time; }
		if (MexicanShootScript.level == 3) { secondsLeft = MexicanConstatntScript.level3Time; }
		if (MexicanShootScript.level == 4) { secondsLeft = MexicanConstatntScript.level4Time; }
		if (MexicanShootScript.level == 5) { secondsLeft = MexicanConstatntScript.level5Time; }
		if (MexicanShootScript.level == 6) { secondsLeft = MexicanConstatntScript.level6Time; }
		if (MexicanShootScript.level == 7) { secondsLeft = MexicanConstatntScript.level7Time; }
		if (MexicanShootScript.level == 8) { secondsLeft = MexicanConstatntScript.level8Time; }
		if (MexicanShootScript.level == 9) { secondsLeft = MexicanConstatntScript.level9Time; }
		if (MexicanShootScript.level == 10) { secondsLeft = MexicanConstatntScript.level10Time; }
	}

	// Update is called once per frame
	void Update () {
		if (!isPaused && !levelUp && !levelFailed) {
			TimerScript.CountDown (ref secondsLeft, ref levelFailed);
		}
	}
}
