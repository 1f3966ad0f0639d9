/*
 * Slides the object 0.03 units along its local negative x each physics step while the timer is
 * unpaused, and moves it back to x = 3 once its world x passes 9.
 */
using UnityEngine;

public class BirdMovementScript : MonoBehaviour {

	private int movementCounter;

	void Start () {
		movementCounter = 0;
	}

	private void FixedUpdate()
	{
		if (!MaximoTimerScript.isPaused) {
			transform.Translate (-0.03f, 0, 0);
		}

		if (transform.position.x > 9) {
			// Successive wraps shift y by -0.5, -0.5, then +1, so every third wrap restores the
			// starting height.
			movementCounter++;
			if (movementCounter == 1) {
				gameObject.transform.position = new Vector3 (3, transform.position.y - 0.5f, transform.position.z);
			}
			if (movementCounter == 2) {
				gameObject.transform.position = new Vector3 (3, transform.position.y - 0.5f, transform.position.z);
			}
			if (movementCounter == 3) {
				gameObject.transform.position = new Vector3 (3, transform.position.y + 1, transform.position.z);
				movementCounter = 0;
			}
		}
	}
}
