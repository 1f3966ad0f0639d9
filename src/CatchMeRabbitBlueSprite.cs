/*
 * Animates a catch-me rabbit and scores it when hit. Before a hit, it cycles frames until the
 * shared startAnimation flag is cleared. After OnCollisionEnter sets isSplashed, it plays
 * splashedFrames instead, and CatchMeRabbitBlueMovement reads the same flag to stop oscillating.
 * On splash frame 2 it adds a point, runs the level-10 completion and star check, and destroys
 * itself. Start also schedules destruction after 1.6 seconds, so a rabbit that is not hit removes
 * itself.
 */
using UnityEngine;

public class CatchMeRabbitBlueSprite : MonoBehaviour {
	
	public Texture2D[] frames;
	public Texture2D[] splashedFrames;
	
	public float frameTime;
	public int currFrame = 0;
	public float splashFrameTime;
	private float lastFrameTime;
	public static bool startAnimation;
	public bool isSplashed;
	private int splashed;

	public GameObject rabbitParticle;

	void Start () {
		isSplashed = false;
		lastFrameTime = Time.time;
		splashed = 0;
		startAnimation = true;

		Object.Destroy(gameObject, 1.6f);
	}
	
	private void FixedUpdate()
	{
		if (!isSplashed) {
			// startAnimation is static. One rabbit reaching frame 5 stops the intro for every
			// catch-me rabbit, and each new one restarts it.
			if (startAnimation == true && Time.time - lastFrameTime >= frameTime) {
				Debug.Log ("ChangeFrame");

				currFrame = (currFrame + 1) % frames.Length;
				GetComponent<Renderer> ().material.mainTexture = frames [currFrame];
				lastFrameTime = Time.time;

				// The intro stops only when the index lands on 5, so frames needs at least six
				// entries for this to happen.
				if (currFrame == 5) {
					startAnimation = false;
				}
			}
		} else {
			if (Time.time - lastFrameTime >= splashFrameTime) {
				Debug.Log ("ChangeFrame");

				// The splash continues from this rabbit's index, taken modulo the number of splash
				// frames.
				currFrame = (currFrame + 1) % splashedFrames.Length;
				GetComponent<Renderer> ().material.mainTexture = splashedFrames [currFrame];
				lastFrameTime = Time.time;

				if (currFrame == 2) {
					MexicanShootScript.points++;

					//last rabbit for level 10
					if (MexicanShootScript.level == 10) {
						// Every hit on level 10 repeats this check, and completion fires once
						// points reach level10NumRabbits.
						if (MexicanShootScript.points >= MexicanConstatntScript.level10NumRabbits) {
							MaximoTimerScript.levelUp = true;
							// Stars depend on elapsed time, level10Time minus secondsLeft: up to
							// 50 gives 3, up to 80 gives 2, up to 100 gives 1, and more gives 0.
							// For example, 70 elapsed seconds gives 2 stars.
							if (MexicanConstatntScript.level10Time - MaximoTimerScript.secondsLeft <= 50) {
								MaximoTimerScript.numOfStars = 3;
							} else if (MexicanConstatntScript.level10Time - MaximoTimerScript.secondsLeft > 50 && 
								MexicanConstatntScript.level10Time - MaximoTimerScript.secondsLeft <= 80) {
								MaximoTimerScript.numOfStars = 2;
							} else if (MexicanConstatntScript.level10Time - MaximoTimerScript.secondsLeft > 80 && 
								MexicanConstatntScript.level10Time - MaximoTimerScript.secondsLeft <= 100) {
								MaximoTimerScript.numOfStars = 1;
							} else {
								MaximoTimerScript.numOfStars = 0;
							}
							MexicanStorage.setLevel10Star(MaximoTimerScript.numOfStars);

							if (MexicanShootScript.points > 0) {
								// Adds the level's whole point total to the stored score.
								MexicanStorage.setScore (MexicanStorage.getScore () + MexicanShootScript.points);
							}
						}
					}

					if (MexicanShootScript.level == 10) {
						// Set on every level-10 hit, not only the final one.
						MaximoInGameMusicManager.playLevel10TurtleHeeHee = true;
					}

					MaximoWobbleScript.wobbleNow = true;
					Object.Destroy (gameObject);
				}
			}
		}
	}

	// The water MexicanShootScript fires (a Rigidbody) reaches the rabbit as a collision.
	void OnCollisionEnter (Collision collision) {
		isSplashed = true;
	}
}
