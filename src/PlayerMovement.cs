/*
 * Keeps the player on one depth plane above a floor and scores the eggs it runs into. Each egg
 * collision adds points by prefab name and destroys the egg. Once the static score reaches the
 * current level's target from ConstatntScript, stars are graded from the seconds used (level time
 * minus TimerScript.secondsLeft), stored through PointStorage, and TimerScript.levelUp is set.
 * Eggs count only while the idle animation is not playing. Bad eggs cost a point whatever the
 * animation is doing and leave a splat GUITexture over the spot where the egg was on screen.
 */
using UnityEngine;

public class PlayerMovement : MonoBehaviour {
	
	public  float horizontalSpeed = 0.2F;			//left and right speed setting
	public float verticalSpeed = 1.0F;				//vertical speed setting
	/// <summary>
	/// Static, so other scripts can read it and it keeps its value across scene loads; this class
	/// only adds to it or subtracts from it and never resets it.
	/// </summary>
	public static int score = 0;					//static score variable
	private int idleCounter;						//counter for idle animation
	public GUITexture splatTexture;					//gui texture to instantiate
	public Camera camera;							//gui texture parent
	
	public GUISkin skin;							//game skin
	
	private Vector2 deltaPosition;					//holds finger/ mouse position
	private Vector2 afterDeltaPosition;				//after position for swipe left and right
	private float angle;							//angle between positions
	
	public GUITexture levelTexture;					//level text texture 
	public GUITexture levelNumTexture;				//level number texture
	public GUITexture gameComplete;					//game complete texture
	public Texture2D levelFailedTexture;			//level failed texture
	/// <summary>
	/// Holds the same star count as TimerScript.numOfStars so it can be passed to the PointStorage
	/// star setter.
	/// </summary>
	private int numOfStars;							//variable to assign num of star player can get
	
	// Use this for initialization
	void Start () {
		// Frees assets that nothing loaded still references.
		Resources.UnloadUnusedAssets();
	}

	/// <summary>
	/// Runs each physics step. It clamps y to a floor and pins z to a single plane, so only x and y
	/// change freely.
	/// </summary>
	void FixedUpdate() {
		//game world bonds
		if(transform.position.y < -12.1f) {
			// Set just above the -12.1 test value so the clamp does not fire again on the next
			// step.
			transform.position = new Vector3(transform.position.x, -12.09093f, transform.position.z);
		}
		// The narrow -43.25 to -43.24 window allows small float drift; any z outside it is reset
		// to -43.24757, which lies inside the window.
		if(transform.position.z < -43.25 || transform.position.z > -43.24) {
			transform.position = new Vector3(transform.position.x, transform.position.y, -43.24757f);
		}
	}

	void OnControllerColliderHit (ControllerColliderHit hit) 
	{ 
	}
	
	void OnCollisionEnter (Collision collision){

		//if object name "eggs" are collided then give player points! "bad egg" is worth negative score
		if(!GetComponent<Animation>().IsPlaying("idle")) {
			// Eggs touched while the idle clip plays are neither scored nor destroyed.
			if(collision.gameObject.tag == "egg") {
				// Unity names instantiated prefabs with a "(Clone)" suffix. An egg-tagged object
				// with any other name is still destroyed but scores 0.
				if(collision.gameObject.name == "Egg1(Clone)") {
					score = score + 3;
				}
				if(collision.gameObject.name == "Egg2(Clone)") {
					score = score + 2;
				}
				if(collision.gameObject.name == "Egg3(Clone)") {
					score = score + 1;
				}
				// Destroyed after scoring so the same egg cannot be counted on a later collision.
				Destroy(collision.gameObject);
				
				
				// The target is compared with points, not egg count, so with Egg1 worth 3 a target
				// of 9 is met after three Egg1s. Stars depend on seconds used: up to 50 gives 3,
				// over 50 up to 80 gives 2, over 80 up to 100 gives 1, and more gives 0. For
				// example, a level time of 120 with 45 seconds left means 75 used, which gives 2
				// stars.
				if(score >= ConstatntScript.level1NumEggs && EggSpawner.level == 1) { //sets number of stars earned from score [on top of egg collection]
					print ("TimeTaken:"+(ConstatntScript.level1Time - TimerScript.secondsLeft));
					if((ConstatntScript.level1Time - TimerScript.secondsLeft) <= 50) {
						TimerScript.numOfStars = 3;
						numOfStars = 3;
					}
					else if((ConstatntScript.level1Time - TimerScript.secondsLeft) > 50 && (ConstatntScript.level1Time - TimerScript.secondsLeft) <= 80) {
						TimerScript.numOfStars = 2;
						numOfStars = 2;
					}
					else if((ConstatntScript.level1Time - TimerScript.secondsLeft) > 80 && (ConstatntScript.level1Time - TimerScript.secondsLeft) <= 100) {
						TimerScript.numOfStars = 1;
						numOfStars = 1;
					} else {
						TimerScript.numOfStars = 0;
						numOfStars = 0;
					}
					// Stars are stored per level, so each level has its own PointStorage setter.
					PointStorage.setLevel1Star(numOfStars);
					TimerScript.levelUp = true;
					// The whole level score, not just this egg's points, is added to the stored
					// total. Because this branch already requires score to reach the target, the
					// positive check matters only when the target is 0 or below.
					if(score > 0) {
					PointStorage.setScore(PointStorage.getScore() + score); //points earned after collection of level more points left
					}
				}
				// Levels 2 to 10 repeat the same grading with their own egg target and time
				// constants; only the star setter changes.
				if(score >= ConstatntScript.level2NumEggs && EggSpawner.level == 2) { //sets number of stars earned
					
					if((ConstatntScript.level2Time - TimerScript.secondsLeft) <= 50) {
						TimerScript.numOfStars = 3;
						numOfStars = 3;
					}
					else if((ConstatntScript.level2Time - TimerScript.secondsLeft) > 50 && (ConstatntScript.level2Time - TimerScript.secondsLeft) <= 80) {
						TimerScript.numOfStars = 2;
						numOfStars = 2;
					}
					else if((ConstatntScript.level2Time - TimerScript.secondsLeft) > 80 && (ConstatntScript.level2Time - TimerScript.secondsLeft) <= 100) {
						TimerScript.numOfStars = 1;
						numOfStars = 1;
					} else {
						TimerScript.numOfStars = 0;
						numOfStars = 0;
					}	
					PointStorage.setLevel2Star(numOfStars);
					TimerScript.levelUp = true;
					if(score > 0) {
						PointStorage.setScore(PointStorage.getScore() + score);
					}
				}
				if(score >= ConstatntScript.level3NumEggs && EggSpawner.level == 3) { //sets number of stars earned
					if((ConstatntScript.level3Time - TimerScript.secondsLeft) <= 50) {
						TimerScript.numOfStars = 3;
						numOfStars = 3;
					}
					else if((ConstatntScript.level3Time - TimerScript.secondsLeft) > 50 && (ConstatntScript.level3Time - TimerScript.secondsLeft) <= 80) {
						TimerScript.numOfStars = 2;
						numOfStars = 2;
					}
					else if((ConstatntScript.level3Time - TimerScript.secondsLeft) > 80 && (ConstatntScript.level3Time - TimerScript.secondsLeft) <= 100) {
						TimerScript.numOfStars = 1;
						numOfStars = 1;
					} else {
						TimerScript.numOfStars = 0;
						numOfStars = 0;
					}				
					PointStorage.setLevel3Star(numOfStars);
					TimerScript.levelUp = true;
					if(score > 0) {
					PointStorage.setScore(PointStorage.getScore() + score);
					}
				}
				if(score >= ConstatntScript.level4NumEggs && EggSpawner.level == 4) { //sets number of stars earned
					if((ConstatntScript.level4Time - TimerScript.secondsLeft) <= 50) {
						TimerScript.numOfStars = 3;
						numOfStars = 3;
					}
					else if((ConstatntScript.level4Time - TimerScript.secondsLeft) > 50 && (ConstatntScript.level4Time - TimerScript.secondsLeft) <= 80) {
						TimerScript.numOfStars = 2;
						numOfStars = 2;
					}
					else if((ConstatntScript.level4Time - TimerScript.secondsLeft) > 80 && (ConstatntScript.level4Time - TimerScript.secondsLeft) <= 100) {
						TimerScript.numOfStars = 1;
						numOfStars = 1;
					} else {
						TimerScript.numOfStars = 0;
						numOfStars = 0;
					}					
					// Here levelUp is set before the stars are stored; inside this single call the
					// order has no effect.
					TimerScript.levelUp = true;
					PointStorage.setLevel4Star(numOfStars);
					if(score > 0) {
					PointStorage.setScore(PointStorage.getScore() + score);
					}
				}
				if(score >= ConstatntScript.level5NumEggs && EggSpawner.level == 5) { //sets number of stars earned
					if((ConstatntScript.level5Time - TimerScript.secondsLeft) <= 50) {
						TimerScript.numOfStars = 3;
						numOfStars = 3;
					}
					else if((ConstatntScript.level5Time - TimerScript.secondsLeft) > 50 && (ConstatntScript.level5Time - TimerScript.secondsLeft) <= 80) {
						TimerScript.numOfStars = 2;
						numOfStars = 2;
					}
					else if((ConstatntScript.level5Time - TimerScript.secondsLeft) > 80 && (ConstatntScript.level5Time - TimerScript.secondsLeft) <= 100) {
						TimerScript.numOfStars = 1;
						numOfStars = 1;
					} else {
						TimerScript.numOfStars = 0;
						numOfStars = 0;
					}					
					TimerScript.levelUp = true;
					PointStorage.setLevel5Star(numOfStars);
					if(score > 0) {
					PointStorage.setScore(PointStorage.getScore() + score);
					}
				}
				if(score >= ConstatntScript.level6NumEggs && EggSpawner.level == 6) { //sets number of stars earned
					if((ConstatntScript.level6Time - TimerScript.secondsLeft) <= 50) {
						TimerScript.numOfStars = 3;
						numOfStars = 3;
					}
					else if((ConstatntScript.level6Time - TimerScript.secondsLeft) > 50 && (ConstatntScript.level6Time - TimerScript.secondsLeft) <= 80) {
						TimerScript.numOfStars = 2;
						numOfStars = 2;
					}
					else if((ConstatntScript.level6Time - TimerScript.secondsLeft) > 80 && (ConstatntScript.level6Time - TimerScript.secondsLeft) <= 100) {
						TimerScript.numOfStars = 1;
						numOfStars = 1;
					} else {
						TimerScript.numOfStars = 0;
						numOfStars = 0;
					}					
					TimerScript.levelUp = true;
					PointStorage.setLevel6Star(numOfStars);
					if(score > 0) {
					PointStorage.setScore(PointStorage.getScore() + score);
					}
				}
				if(score >= ConstatntScript.level7NumEggs && EggSpawner.level == 7) { //sets number of stars earned
					if((ConstatntScript.level7Time - TimerScript.secondsLeft) <= 50) {
						TimerScript.numOfStars = 3;
						numOfStars = 3;
					}
					else if((ConstatntScript.level7Time - TimerScript.secondsLeft) > 50 && (ConstatntScript.level7Time - TimerScript.secondsLeft) <= 80) {
						TimerScript.numOfStars = 2;
						numOfStars = 2;
					}
					else if((ConstatntScript.level7Time - TimerScript.secondsLeft) > 80 && (ConstatntScript.level7Time - TimerScript.secondsLeft) <= 100) {
						TimerScript.numOfStars = 1;
						numOfStars = 1;
					} else {
						TimerScript.numOfStars = 0;
						numOfStars = 0;
					}				
					PointStorage.setLevel7Star(numOfStars);
					TimerScript.levelUp = true;
					if(score > 0) {
					PointStorage.setScore(PointStorage.getScore() + score);
					}
				}
				if(score >= ConstatntScript.level8NumEggs && EggSpawner.level == 8) { //sets number of stars earned
					if((ConstatntScript.level8Time - TimerScript.secondsLeft) <= 50) {
						TimerScript.numOfStars = 3;
						numOfStars = 3;
					}
					else if((ConstatntScript.level8Time - TimerScript.secondsLeft) > 50 && (ConstatntScript.level8Time - TimerScript.secondsLeft) <= 80) {
						TimerScript.numOfStars = 2;
						numOfStars = 2;
					}
					else if((ConstatntScript.level8Time - TimerScript.secondsLeft) > 80 && (ConstatntScript.level8Time - TimerScript.secondsLeft) <= 100) {
						TimerScript.numOfStars = 1;
						numOfStars = 1;
					} else {
						TimerScript.numOfStars = 0;
						numOfStars = 0;
					}						
					PointStorage.setLevel8Star(numOfStars);
					TimerScript.levelUp = true;
					if(score > 0) {
					PointStorage.setScore(PointStorage.getScore() + score);
					}
				}
				if(score >= ConstatntScript.level9NumEggs && EggSpawner.level == 9) { //sets number of stars earned
					if((ConstatntScript.level9Time - TimerScript.secondsLeft) <= 50) {
						TimerScript.numOfStars = 3;
						numOfStars = 3;
					}
					else if((ConstatntScript.level9Time - TimerScript.secondsLeft) > 50 && (ConstatntScript.level9Time - TimerScript.secondsLeft) <= 80) {
						TimerScript.numOfStars = 2;
						numOfStars = 2;
					}
					else if((ConstatntScript.level9Time - TimerScript.secondsLeft) > 80 && (ConstatntScript.level9Time - TimerScript.secondsLeft) <= 100) {
						TimerScript.numOfStars = 1;
						numOfStars = 1;
					} else {
						TimerScript.numOfStars = 0;
						numOfStars = 0;
					}						
					PointStorage.setLevel9Star(numOfStars);
					TimerScript.levelUp = true;
					if(score > 0) {
					PointStorage.setScore(PointStorage.getScore() + score);
					}
				}
				// Level 10 is the last graded level. MusicManager keeps its audio running at level
				// 10 even after levelUp is set.
				if(score >= ConstatntScript.level10NumEggs && EggSpawner.level == 10) {
					if((ConstatntScript.level10Time - TimerScript.secondsLeft) <= 50) {
						TimerScript.numOfStars = 3;
						numOfStars = 3;
					}
					else if((ConstatntScript.level10Time - TimerScript.secondsLeft) > 50 && (ConstatntScript.level10Time - TimerScript.secondsLeft) <= 80) {
						TimerScript.numOfStars = 2;
						numOfStars = 2;
					}
					else if((ConstatntScript.level10Time - TimerScript.secondsLeft) > 80 && (ConstatntScript.level10Time - TimerScript.secondsLeft) <= 100) {
						TimerScript.numOfStars = 1;
						numOfStars = 1;
					} else {
						TimerScript.numOfStars = 0;
						numOfStars = 0;
					}					
					PointStorage.setLevel10Star(numOfStars);
					TimerScript.levelUp = true;
					if(score > 0) {
					PointStorage.setScore(PointStorage.getScore() + score);
					}
				}
			}			
		}
		//if player consumes a bad egg
		if(collision.gameObject.tag == "badEgg") {
				Debug.Log("Player hits bad egg");
				score--; //minus point and spawn splat texture at bad egg position
				// Creates a new splat from the splatTexture prefab for each bad egg hit.
				GUITexture splat = Instantiate(splatTexture);
				Rect splatPosition = splat.pixelInset;
				// WorldToScreenPoint gives pixels from the bottom-left corner. Subtracting half
				// the screen turns that into an offset from the screen centre, so the splat lands
				// over the egg only when the GUITexture's own position is the viewport centre. For
				// example, on an 800x480 screen an egg at pixel (500, 300) gives x = 500 - 400 -
				// 10 = 90 and y = 300 - 240 - 20 = 40.
				splatPosition.x = camera.WorldToScreenPoint(collision.gameObject.transform.position).x - Screen.width / 2 - 10;
				splatPosition.y = camera.WorldToScreenPoint(collision.gameObject.transform.position).y - Screen.height / 2 - 20;
				// The egg's position is read on the lines above before the egg is destroyed here.
				Destroy(collision.gameObject);
				// Rect is a struct, so the edited copy must be written back for the new position
				// to apply.
				splat.pixelInset = splatPosition; 
			}
	}		
}
