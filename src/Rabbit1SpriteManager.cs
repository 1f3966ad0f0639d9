/*
 * Animates a rabbit sprite by swapping its material texture on physics steps. Any collision
 * switches it to a splash cycle that ends by resolving the rabbit. Both cycles share currFrame and
 * lastFrameTime, so the splash takes up the index and the timing that the normal cycle left. The
 * rabbit resolves on the second time the splash cycle lands on index 1. It then spawns
 * rabbitParticle, raises one spawner flag chosen by tag, adds points that depend on the level, may
 * end the level with a saved star rating and score, and raises a sound flag and the wobble flag
 * before it destroys itself.
 */
using UnityEngine;

public class Rabbit1SpriteManager : MonoBehaviour {

	/// <summary>
	/// Textures for the normal cycle, indexed by currFrame modulo its length. It must not be empty,
	/// because the modulo would then divide by zero. The cycle stops only on index 5, so it needs
	/// at least six entries to stop on its own.
	/// </summary>
	public Texture2D[] frames;
	/// <summary>
	/// Textures for the splash cycle, which must also be non-empty. It needs at least two entries,
	/// or index 1 never comes up and the rabbit never resolves.
	/// </summary>
	public Texture2D[] splashedFrames;
	 
	/// <summary>
	/// Minimum seconds between normal frames, checked once per physics step. A frame advances on
	/// the first step at which the elapsed time reaches this value, so a value shorter than a step
	/// advances one frame per step.
	/// </summary>
	public float frameTime;
	/// <summary>
	/// The same rule as frameTime, applied to the splash cycle.
	/// </summary>
	public float splashFrameTime;
	 
	 /// <summary>
	 /// The Time.time of the last texture swap in either cycle. Start sets it, so the first frame
	 /// waits a full interval.
	 /// </summary>
	 float lastFrameTime;
	 /// <summary>
	 /// Static, so one flag gates the normal cycle of every Rabbit1SpriteManager at once. Whichever
	 /// instance first reaches index 5 clears it, and that halts all of them until something sets
	 /// it again.
	 /// </summary>
	 public static bool startAnimation;
	 /// <summary>
	 /// Any collision sets this, and only Start clears it. Once it is true, the normal cycle and
	 /// startAnimation no longer matter for this rabbit.
	 /// </summary>
	 public bool isSplashed;
	 /// <summary>
	 /// Counts how many times the splash cycle has reached index 1; the second time resolves the
	 /// rabbit.
	 /// </summary>
	 private int splashed;
	/// <summary>
	/// Each rabbit steps its own frame index, and its splash sequence continues from wherever its
	/// normal cycle left it.
	/// </summary>
	public int currFrame = 0;

	/// <summary>
	/// Prefab spawned at the rabbit's position with no rotation when the rabbit resolves.
	/// </summary>
	public GameObject rabbitParticle;

	 void Start() 
	 {
		 // A fresh rabbit always begins dry, in the normal cycle, with no splash passes counted.
		 isSplashed = false;
		 lastFrameTime = Time.time;
		 splashed = 0;

	 }
	 
	 /// <summary>
	 /// Runs on the physics clock. Inside FixedUpdate, Time.time reads the fixed-step time, so both
	 /// cycles advance in whole physics steps.
	 /// </summary>
	 void FixedUpdate() 
	 {
		// Only one cycle runs per step: the normal cycle while the rabbit is dry, and the splash
		// cycle after a hit.
		if (!isSplashed)
		{
			if (startAnimation)
			{
				if (Time.time - lastFrameTime >= frameTime)
				{
					//Jump to next frame
					currFrame = (currFrame + 1) % frames.Length;
					
					// Replace material mainTexture with next frame
					GetComponent<Renderer>().material.mainTexture = frames[currFrame];
					
					// Remember when last frame was set
					lastFrameTime = Time.time;

					//turn off bool
					if (currFrame == 5)
					{
						// Example with eight frames and a start at 0: indices 1 to 5 are shown,
						// then this clears the shared flag and the rabbit holds frame 5.
						startAnimation = false;
					}


				}
			}
		}
		else if (isSplashed)
		{
			// Timing counts from the last swap of either cycle. A hit just after a normal frame
			// waits out the rest of splashFrameTime, while a rabbit that has been idle a long time
			// shows its first splash frame on the next step.
			if (Time.time - lastFrameTime >= splashFrameTime)
			{
				//Jump to next frame
				currFrame = (currFrame + 1) % splashedFrames.Length;
				
				// Replace material mainTexture with next frame
				GetComponent<Renderer>().material.mainTexture = splashedFrames[currFrame];
				
				// Remember when last frame was set
				lastFrameTime = Time.time;


				// Example: the normal cycle left currFrame at 5 and splashedFrames has 4 entries.
				// The steps show 2, 3, 0, 1 (splashed becomes 1), then 2, 3, 0, 1 (splashed
				// becomes 2), and the rabbit resolves on that step.
				if (currFrame == 1)
				{
					splashed++;

					if (splashed == 2)
					{
						splashed = 0;
						// Everything from here down to Destroy runs once per rabbit, in this one
						// step, because the counter reaches 2 only once before the object is
						// destroyed.
						Instantiate(rabbitParticle, transform.position, Quaternion.identity);

						// The tag picks which spawner is told to respawn: rabbit1, rabbit4 and rabbit5
						// on the right, rabbit2, rabbit3 and rabbit6 (Rabbit2SpriteManager) on the left.
						if (gameObject.tag == "rabbit1")
						{
							RightRabbitSpawnerScript.spawnRabbit = true;
						}
						
						// These tag tests are separate ifs, so a listed tag raises exactly one
						// spawner flag. Any other tag raises none, but it still scores and counts
						// toward level completion below.
						if (gameObject.tag == "rabbit4")
						{
							RightRabbitSpawner1.spawnRabbit = true;
						}
						
						if (gameObject.tag == "rabbit5")
						{
							RightRabbitSpawner2.spawnRabbit = true;
						}
						
						if (gameObject.tag == "rabbit2")
						{
							LeftRabbitSpawnerScript.spawnRabbit = true;
						}
						
						if (gameObject.tag == "rabbit3")
						{
							LeftRabbitSpawner1.spawnRabbit = true;
						}
						
						if (gameObject.tag == "rabbit6")
						{
							LeftRabbitSpawner2.spawnRabbit = true;
						}
						
						//points
						if (MexicanShootScript.level < 6) //earlier maps rabbit1 = 1 pt
						{
							// Below level 6, every rabbit is worth one point whatever its tag; on
							// level 3, for example, a rabbit6 adds 1.
							MexicanShootScript.points++;
						}
						// Levels 6 and 8 give rabbit1 two points, rabbit4 one, and rabbit5 none.
						// A left-hand rabbit scores as its twin: rabbit2/rabbit1, rabbit3/rabbit4, rabbit6/rabbit5.
						if (MexicanShootScript.level == 6) //map 6+ rabbit1 = 2 pts
						{
							if (gameObject.tag == "rabbit1" || gameObject.tag == "rabbit2")
							{
								MexicanShootScript.points += 2;
							}
							
							if (gameObject.tag == "rabbit4" || gameObject.tag == "rabbit3") //map 6+ rabbit4 = 1 pt
							{
								MexicanShootScript.points ++;
							}
							
						}
						
						// Levels 7 and 9 add rabbit5 and rabbit6 at two points each. On those
						// levels, rabbit4 and rabbit3 are the only tags worth a single point.
						if (MexicanShootScript.level == 7) //map 6+ rabbit1 = 2 pts
						{
							if (gameObject.tag == "rabbit1" || gameObject.tag == "rabbit2")
							{
								MexicanShootScript.points += 2;
							}
							
							if (gameObject.tag == "rabbit4" || gameObject.tag == "rabbit3") //map 6+ rabbit4 = 1 pt
							{
								MexicanShootScript.points ++;
							}

							if (gameObject.tag == "rabbit5" || gameObject.tag == "rabbit6") //map 6+ rabbit5 = 2 pts
							{
								MexicanShootScript.points +=2;
							}
							
						}
						
						if (MexicanShootScript.level == 8) //map 6+ rabbit1 = 2 pts
						{
							if (gameObject.tag == "rabbit1" || gameObject.tag == "rabbit2")
							{
								MexicanShootScript.points += 2;
							}
							
							if (gameObject.tag == "rabbit4" || gameObject.tag == "rabbit3") //map 6+ rabbit4 = 1 pt
							{
								MexicanShootScript.points ++;
							}
							
						}
						
						if (MexicanShootScript.level == 9) //map 6+ rabbit1 = 2 pts
						{
							if (gameObject.tag == "rabbit1" || gameObject.tag == "rabbit2")
							{
								MexicanShootScript.points += 2;
							}
							
							if (gameObject.tag == "rabbit4" || gameObject.tag == "rabbit3") //map 6+ rabbit4 = 1 pt
							{
								MexicanShootScript.points ++;
							}
							
							if (gameObject.tag == "rabbit5" || gameObject.tag == "rabbit6") //map 6+ rabbit5 = 2 pts
							{
								MexicanShootScript.points +=2;
							}
							
						}
						
						// Completion is checked after this rabbit's points are added, so the
						// rabbit that reaches the target triggers levelUp itself. Example: with a
						// target of 10 and 9 points, a level-6 rabbit1 adds 2 to make 11, which
						// passes the test.
						if (MexicanShootScript.level == 1 && MexicanShootScript.points >= MexicanConstatntScript.level1NumRabbits)
						{
							MaximoTimerScript.levelUp = true;
							
							//three stars
							if (MexicanConstatntScript.level1Time - MaximoTimerScript.secondsLeft <= 50)
							{
								MaximoTimerScript.numOfStars = 3;
							}
							
							//two stars
							else if (MexicanConstatntScript.level1Time - MaximoTimerScript.secondsLeft > 50 && MexicanConstatntScript.level1Time - MaximoTimerScript.secondsLeft <= 80)
							{
								MaximoTimerScript.numOfStars = 2;
							}
							
							//one stars
							else if (MexicanConstatntScript.level1Time - MaximoTimerScript.secondsLeft > 80 && MexicanConstatntScript.level1Time - MaximoTimerScript.secondsLeft <= 100)
							{
								MaximoTimerScript.numOfStars = 1;
							}
							
							else //0 stars
							{
								MaximoTimerScript.numOfStars = 0;
							}
							
							// The level's star count is saved before the running score is updated.
							MexicanStorage.setLevel1Star(MaximoTimerScript.numOfStars);
							
							// The level's points are added to the stored running score only when
							// they are positive; zero leaves it untouched.
							if (MexicanShootScript.points > 0)
							{
								MexicanStorage.setScore (MexicanStorage.getScore () + MexicanShootScript.points);
							}
						}
						
						// Levels 2 to 10 repeat the level 1 block, each with its own target, time
						// limit and star setter. A change to the star thresholds has to be made in
						// every block.
						if (MexicanShootScript.level == 2 && MexicanShootScript.points >= MexicanConstatntScript.level2NumRabbits)
						{
							MaximoTimerScript.levelUp = true;
							
							//three stars
							if (MexicanConstatntScript.level2Time - MaximoTimerScript.secondsLeft <= 50)
							{
								MaximoTimerScript.numOfStars = 3;
							}
							
							//two stars
							else if (MexicanConstatntScript.level2Time - MaximoTimerScript.secondsLeft > 50 && MexicanConstatntScript.level2Time - MaximoTimerScript.secondsLeft <= 80)
							{
								MaximoTimerScript.numOfStars = 2;
							}
							
							//one stars
							else if (MexicanConstatntScript.level2Time - MaximoTimerScript.secondsLeft > 80 && MexicanConstatntScript.level2Time - MaximoTimerScript.secondsLeft <= 100)
							{
								MaximoTimerScript.numOfStars = 1;
							}
							
							else //0 stars
							{
								MaximoTimerScript.numOfStars = 0;
							}
							
							MexicanStorage.setLevel2Star(MaximoTimerScript.numOfStars);
							
							//add new points to regular score
							if (MexicanShootScript.points > 0)
							{
								MexicanStorage.setScore (MexicanStorage.getScore () + MexicanShootScript.points);
							}
						}

						if (MexicanShootScript.level == 3 && MexicanShootScript.points >= MexicanConstatntScript.level3NumRabbits)
						{
							MaximoTimerScript.levelUp = true;
							
							//three stars
							if (MexicanConstatntScript.level3Time - MaximoTimerScript.secondsLeft <= 50)
							{
								MaximoTimerScript.numOfStars = 3;
							}
							
							//two stars
							else if (MexicanConstatntScript.level3Time - MaximoTimerScript.secondsLeft > 50 && MexicanConstatntScript.level3Time - MaximoTimerScript.secondsLeft <= 80)
							{
								MaximoTimerScript.numOfStars = 2;
							}
							
							//one stars
							else if (MexicanConstatntScript.level3Time - MaximoTimerScript.secondsLeft > 80 && MexicanConstatntScript.level3Time - MaximoTimerScript.secondsLeft <= 100)
							{
								MaximoTimerScript.numOfStars = 1;
							}
							
							else //0 stars
							{
								MaximoTimerScript.numOfStars = 0;
							}
							
							MexicanStorage.setLevel3Star(MaximoTimerScript.numOfStars);
							
							//add new points to regular score
							if (MexicanShootScript.points > 0)
							{
								MexicanStorage.setScore (MexicanStorage.getScore () + MexicanShootScript.points);
							}
						}
						
						if (MexicanShootScript.level == 4 && MexicanShootScript.points >= MexicanConstatntScript.level4NumRabbits)
						{
							MaximoTimerScript.levelUp = true;
							
							//three stars
							if (MexicanConstatntScript.level4Time - MaximoTimerScript.secondsLeft <= 50)
							{
								MaximoTimerScript.numOfStars = 3;
							}
							
							//two stars
							else if (MexicanConstatntScript.level4Time - MaximoTimerScript.secondsLeft > 50 && MexicanConstatntScript.level4Time - MaximoTimerScript.secondsLeft <= 80)
							{
								MaximoTimerScript.numOfStars = 2;
							}
							
							//one stars
							else if (MexicanConstatntScript.level4Time - MaximoTimerScript.secondsLeft > 80 && MexicanConstatntScript.level4Time - MaximoTimerScript.secondsLeft <= 100)
							{
								MaximoTimerScript.numOfStars = 1;
							}
							
							else //0 stars
							{
								MaximoTimerScript.numOfStars = 0;
							}
							
							MexicanStorage.setLevel4Star(MaximoTimerScript.numOfStars);
							
							//add new points to regular score
							if (MexicanShootScript.points > 0)
							{
								MexicanStorage.setScore (MexicanStorage.getScore () + MexicanShootScript.points);
							}
						}
						
						if (MexicanShootScript.level == 5 && MexicanShootScript.points >= MexicanConstatntScript.level5NumRabbits)
						{
							MaximoTimerScript.levelUp = true;
							
							//three stars
							if (MexicanConstatntScript.level5Time - MaximoTimerScript.secondsLeft <= 50)
							{
								MaximoTimerScript.numOfStars = 3;
							}
							
							//two stars
							else if (MexicanConstatntScript.level5Time - MaximoTimerScript.secondsLeft > 50 && MexicanConstatntScript.level5Time - MaximoTimerScript.secondsLeft <= 80)
							{
								MaximoTimerScript.numOfStars = 2;
							}
							
							//one stars
							else if (MexicanConstatntScript.level5Time - MaximoTimerScript.secondsLeft > 80 && MexicanConstatntScript.level5Time - MaximoTimerScript.secondsLeft <= 100)
							{
								MaximoTimerScript.numOfStars = 1;
							}
							
							else //0 stars
							{
								MaximoTimerScript.numOfStars = 0;
							}
							
							MexicanStorage.setLevel5Star(MaximoTimerScript.numOfStars);
							
							//add new points to regular score
							if (MexicanShootScript.points > 0)
							{
								MexicanStorage.setScore (MexicanStorage.getScore () + MexicanShootScript.points);
							}
						}
						
						if (MexicanShootScript.level == 6 && MexicanShootScript.points >= MexicanConstatntScript.level6NumRabbits)
						{
							MaximoTimerScript.levelUp = true;
							
							//three stars
							if (MexicanConstatntScript.level6Time - MaximoTimerScript.secondsLeft <= 50)
							{
								MaximoTimerScript.numOfStars = 3;
							}
							
							//two stars
							else if (MexicanConstatntScript.level6Time - MaximoTimerScript.secondsLeft > 50 && MexicanConstatntScript.level6Time - MaximoTimerScript.secondsLeft <= 80)
							{
								MaximoTimerScript.numOfStars = 2;
							}
							
							//one stars
							else if (MexicanConstatntScript.level6Time - MaximoTimerScript.secondsLeft > 80 && MexicanConstatntScript.level6Time - MaximoTimerScript.secondsLeft <= 100)
							{
								MaximoTimerScript.numOfStars = 1;
							}
							
							else //0 stars
							{
								MaximoTimerScript.numOfStars = 0;
							}
							
							MexicanStorage.setLevel6Star(MaximoTimerScript.numOfStars);
							
							//add new points to regular score
							if (MexicanShootScript.points > 0)
							{
								MexicanStorage.setScore (MexicanStorage.getScore () + MexicanShootScript.points);
							}
						}
						
						if (MexicanShootScript.level == 7 && MexicanShootScript.points >= MexicanConstatntScript.level7NumRabbits)
						{
							MaximoTimerScript.levelUp = true;
							
							//three stars
							if (MexicanConstatntScript.level7Time - MaximoTimerScript.secondsLeft <= 50)
							{
								MaximoTimerScript.numOfStars = 3;
							}
							
							//two stars
							else if (MexicanConstatntScript.level7Time - MaximoTimerScript.secondsLeft > 50 && MexicanConstatntScript.level7Time - MaximoTimerScript.secondsLeft <= 80)
							{
								MaximoTimerScript.numOfStars = 2;
							}
							
							//one stars
							else if (MexicanConstatntScript.level7Time - MaximoTimerScript.secondsLeft > 80 && MexicanConstatntScript.level7Time - MaximoTimerScript.secondsLeft <= 100)
							{
								MaximoTimerScript.numOfStars = 1;
							}
							
							else //0 stars
							{
								MaximoTimerScript.numOfStars = 0;
							}
							
							MexicanStorage.setLevel7Star(MaximoTimerScript.numOfStars);
							
							//add new points to regular score
							if (MexicanShootScript.points > 0)
							{
								MexicanStorage.setScore (MexicanStorage.getScore () + MexicanShootScript.points);
							}
						}
						
						if (MexicanShootScript.level == 8 && MexicanShootScript.points >= MexicanConstatntScript.level8NumRabbits)
						{
							MaximoTimerScript.levelUp = true;
							
							//three stars
							if (MexicanConstatntScript.level8Time - MaximoTimerScript.secondsLeft <= 50)
							{
								MaximoTimerScript.numOfStars = 3;
							}
							
							//two stars
							else if (MexicanConstatntScript.level8Time - MaximoTimerScript.secondsLeft > 50 && MexicanConstatntScript.level8Time - MaximoTimerScript.secondsLeft <= 80)
							{
								MaximoTimerScript.numOfStars = 2;
							}
							
							//one stars
							else if (MexicanConstatntScript.level8Time - MaximoTimerScript.secondsLeft > 80 && MexicanConstatntScript.level8Time - MaximoTimerScript.secondsLeft <= 100)
							{
								MaximoTimerScript.numOfStars = 1;
							}
							
							else //0 stars
							{
								MaximoTimerScript.numOfStars = 0;
							}
							
							MexicanStorage.setLevel8Star(MaximoTimerScript.numOfStars);
							
							//add new points to regular score
							if (MexicanShootScript.points > 0)
							{
								MexicanStorage.setScore (MexicanStorage.getScore () + MexicanShootScript.points);
							}
						}
						
						if (MexicanShootScript.level == 9 && MexicanShootScript.points >= MexicanConstatntScript.level9NumRabbits)
						{
							MaximoTimerScript.levelUp = true;
							
							//three stars
							if (MexicanConstatntScript.level9Time - MaximoTimerScript.secondsLeft <= 50)
							{
								MaximoTimerScript.numOfStars = 3;
							}
							
							//two stars
							else if (MexicanConstatntScript.level9Time - MaximoTimerScript.secondsLeft > 50 && MexicanConstatntScript.level9Time - MaximoTimerScript.secondsLeft <= 80)
							{
								MaximoTimerScript.numOfStars = 2;
							}
							
							//one stars
							else if (MexicanConstatntScript.level9Time - MaximoTimerScript.secondsLeft > 80 && MexicanConstatntScript.level9Time - MaximoTimerScript.secondsLeft <= 100)
							{
								MaximoTimerScript.numOfStars = 1;
							}
							
							else //0 stars
							{
								MaximoTimerScript.numOfStars = 0;
							}
							
							MexicanStorage.setLevel9Star(MaximoTimerScript.numOfStars);
							
							//add new points to regular score
							if (MexicanShootScript.points > 0)
							{
								MexicanStorage.setScore (MexicanStorage.getScore () + MexicanShootScript.points);
							}
						}
						
						if (MexicanShootScript.level == 10 && MexicanShootScript.points >= MexicanConstatntScript.level10NumRabbits)
						{
							MaximoTimerScript.levelUp = true;
							
							//three stars
							if (MexicanConstatntScript.level10Time - MaximoTimerScript.secondsLeft <= 50)
							{
								MaximoTimerScript.numOfStars = 3;
							}
							
							//two stars
							else if (MexicanConstatntScript.level10Time - MaximoTimerScript.secondsLeft > 50 && MexicanConstatntScript.level10Time - MaximoTimerScript.secondsLeft <= 80)
							{
								MaximoTimerScript.numOfStars = 2;
							}
							
							//one stars
							else if (MexicanConstatntScript.level10Time - MaximoTimerScript.secondsLeft > 80 && MexicanConstatntScript.level10Time - MaximoTimerScript.secondsLeft <= 100)
							{
								MaximoTimerScript.numOfStars = 1;
							}
							
							else //0 stars
							{
								MaximoTimerScript.numOfStars = 0;
							}
							
							MexicanStorage.setLevel10Star(MaximoTimerScript.numOfStars);
							
							//add new points to regular score
							if (MexicanShootScript.points > 0)
							{
								MexicanStorage.setScore (MexicanStorage.getScore () + MexicanShootScript.points);
							}
						}

						// Each level raises its own sound flag every time a rabbit resolves,
						// whether or not the level was completed above.
						if (MexicanShootScript.level == 1)
						{
							MaximoInGameMusicManager.playLevel1TurtleHeeHee = true;
							// Writes the flag's value to the Unity console, on level 1 only.
							print ("playLevelHeehee1 " + MaximoInGameMusicManager.playLevel1TurtleHeeHee);

						}
						
						if (MexicanShootScript.level == 2)
						{
							MaximoInGameMusicManager.playLevel2TurtleHeeHee = true;
						}

						if (MexicanShootScript.level == 3)
						{
							MaximoInGameMusicManager.playLevel3TurtleHeeHee = true;
						}
						
						if (MexicanShootScript.level == 4)
						{
							MaximoInGameMusicManager.playLevel4TurtleHeeHee = true;
						}
						
						if (MexicanShootScript.level == 5)
						{
							MaximoInGameMusicManager.playLevel5TurtleHeeHee = true;
						}
						
						if (MexicanShootScript.level == 6)
						{
							MaximoInGameMusicManager.playLevel6TurtleHeeHee = true;
						}
										
						if (MexicanShootScript.level == 7)
						{
							MaximoInGameMusicManager.playLevel7TurtleHeeHee = true;
						}
						
						if (MexicanShootScript.level == 8)
						{
							MaximoInGameMusicManager.playLevel8TurtleHeeHee = true;
						}
						
						if (MexicanShootScript.level == 9)
						{
							MaximoInGameMusicManager.playLevel9TurtleHeeHee = true;
						}
						
						if (MexicanShootScript.level == 10)
						{
							MaximoInGameMusicManager.playLevel10TurtleHeeHee = true;
						}
						
						// The static flags set above outlive the rabbit. Destroy takes effect
						// after the current update loop, so the object is still present for the
						// rest of this call.
						MaximoWobbleScript.wobbleNow = true;
						Destroy (gameObject);
					}

				}
			}
		}
	 }

	// The water MexicanShootScript fires (a Rigidbody) reaches the rabbit as a collision.
	void OnCollisionEnter (Collision collision) {
		// Every collision counts, whatever the other object is. A second collision while the
		// rabbit is already splashed only sets the flag again and does not restart the cycle.
		isSplashed = true;
	}
}
