/*
 * Walks a rabbit left each physics step, faster on higher levels, and starts its splash on any
 * collision. Movement stops once the rabbit is splashed or the timer reports level up, level
 * failed or pause.
 */
using UnityEngine;

public class Rabbit1MovementScript : MonoBehaviour {

	public GameObject wetlandSplash;

	// Use this for initialization
	void Start () {
	}
	
	// FixedUpdate is called once per physics step
	void FixedUpdate () {
		//if not splashed
		
		if (!gameObject.GetComponent<Rabbit1SpriteManager> ().isSplashed && !MaximoTimerScript.levelUp &&
		    !MaximoTimerScript.levelFailed && !MaximoTimerScript.isPaused) {
			//Just move the Maximo wetland bunny
			//fun with different levels
			
			if(MexicanShootScript.level == 1){
				// Translate moves along the rabbit's own axes by a fixed amount per physics step.
				// Speed grows 0.001 per level, from 0.015 at level 1 to 0.023 at level 9; level 10
				// and any other value match no branch, so the rabbit stays still.
				transform.Translate(-0.015f, 0, 0);
			}
			if(MexicanShootScript.level == 2){
				transform.Translate(-0.016f, 0, 0);
			}
			if(MexicanShootScript.level == 3){
				transform.Translate(-0.017f, 0, 0);
			}
			if(MexicanShootScript.level == 4){
				transform.Translate(-0.018f, 0, 0);
			}
			if(MexicanShootScript.level == 5){
				transform.Translate(-0.019f, 0, 0);
			}
			if(MexicanShootScript.level == 6){
				transform.Translate(-0.02f, 0, 0);
			}
			if(MexicanShootScript.level == 7){
				transform.Translate(-0.021f, 0, 0);
			}
			if(MexicanShootScript.level == 8){
				transform.Translate(-0.022f, 0, 0);
			}
			if(MexicanShootScript.level == 9){
				transform.Translate(-0.023f, 0, 0);
			}
		}
	}
	
	//collision starts the splash animation
	void OnCollisionEnter(Collision collision){
		
		// startAnimation is set through the type, not this rabbit's own component, and any
		// collision sets it.
		Rabbit1SpriteManager.startAnimation = true;
		
		if(MexicanShootScript.level == 5){
			// On level 5 a splash appears at the colliding object's x and y, with z fixed at -46.
			Instantiate(wetlandSplash, new Vector3(collision.transform.gameObject.transform.position.x, 
			                                       collision.transform.gameObject.transform.position.y, -46f), 
			            Quaternion.Euler(90,180,0));
		}
	}
}
