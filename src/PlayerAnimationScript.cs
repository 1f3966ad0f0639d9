using UnityEngine;

public class PlayerAnimationScript : MonoBehaviour {

	/// <summary>
	/// Any other value, including the initial empty string, leaves the current animation running.
	/// </summary>
	public static string playerAnimationName = "";
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void FixedUpdate () {
		//play animation based on static string variable
		if(playerAnimationName == "idle"){
			// CrossFade to the clip already playing keeps it running, so calling it every step
			// does not restart it.
			GetComponent<Animation>().CrossFade("idle");
 		}
		else if(playerAnimationName == "move"){
			GetComponent<Animation>().CrossFade("move");
		}
		else if(playerAnimationName == "move2"){
			GetComponent<Animation>().CrossFade("move2");
		}
	}
}
