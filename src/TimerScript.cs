using UnityEngine;

/// <summary>
/// The egg level clock. It counts the level's time down with game time until the level is won or
/// failed, and fails the level at 0.
/// </summary>
public class TimerScript : MonoBehaviour {

	public static bool levelUp;
	public static bool levelFailed;
	public static float secondsLeft;
	public static int numOfStars;

	// Use this for initialization
	void Start () {
		levelUp = false;
		levelFailed = false;

		if (EggSpawner.level == 1) { secondsLeft = ConstatntScript.level1Time; }
		if (EggSpawner.level == 2) { secondsLeft = ConstatntScript.level2Time; }
		if (EggSpawner.level == 3) { secondsLeft = ConstatntScript.level3Time; }
		if (EggSpawner.level == 4) { secondsLeft = ConstatntScript.level4Time; }
		if (EggSpawner.level == 5) { secondsLeft = ConstatntScript.level5Time; }
		if (EggSpawner.level == 6) { secondsLeft = ConstatntScript.level6Time; }
		if (EggSpawner.level == 7) { secondsLeft = ConstatntScript.level7Time; }
		if (EggSpawner.level == 8) { secondsLeft = ConstatntScript.level8Time; }
		if (EggSpawner.level == 9) { secondsLeft = ConstatntScript.level9Time; }
		if (EggSpawner.level == 10) { secondsLeft = ConstatntScript.level10Time; }
	}

	// Update is called once per frame
	void Update () {
		if (!levelUp && !levelFailed) {
			CountDown (ref secondsLeft, ref levelFailed);
		}
	}

	// Counts the seconds down with game time; at 0 they stay at 0 and the level fails. The rabbit
	// clock counts with it too.
	public static void CountDown (ref float secondsLeft, ref bool levelFailed) {
		secondsLeft -= Time.deltaTime;
		if (secondsLeft <= 0) {
			secondsLeft = 0;
			levelFailed = true;
		}
	}
}
