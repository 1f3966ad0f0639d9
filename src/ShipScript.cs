/*
 * Moves a ship to the right at a fixed height while rocking it, and wraps it back to the left side
 * after it passes x 31.
 */
using UnityEngine;

public class ShipScript : MonoBehaviour {

	private int movementCounter;

	private bool swing;
	private int swingCounter;
	private float turnSpeed = 0.1f;
	// Use this for initialization
	void Start () {
		movementCounter = 0;
		swing = false;
		swingCounter = 0;
	}
	
	void FixedUpdate () {

		// Translate works in local space, so the tilt bends each step; pinning y afterwards holds
		// the height at 2.8.
		transform.Translate (0.05f, 0, 0);

		transform.position = new Vector3 (transform.position.x, 2.8f, transform.position.z);

		// Each half-swing is 50 ticks of 0.1 degrees, so the z tilt rocks through 5 degrees and
		// back.
		if (!swing) {
			swingCounter++;
			Vector3 turn = new Vector3 (0, 0, turnSpeed);
			Vector3 changeTurn = transform.rotation.eulerAngles;
			changeTurn += turn;
			transform.rotation = Quaternion.Euler(changeTurn); 

			if (swingCounter == 50) {
				swing = true;
				swingCounter = 0;
			}
		} else if (swing) {
			swingCounter++;
			Vector3 turn = new Vector3 (0, 0, turnSpeed);
			Vector3 changeTurn = transform.rotation.eulerAngles;
			changeTurn -= turn;
			transform.rotation = Quaternion.Euler(changeTurn); 

			if (swingCounter == 50) {
				swing = false;
				swingCounter = 0;
			}
		}

		// Each wrap advances movementCounter, cycling the reentry x through -37.75, -38.75 and
		// -39.75 so consecutive passes start at different offsets.
		if (transform.position.x > 31f) {
			movementCounter++;
			if (movementCounter == 1) {
				gameObject.transform.position = new Vector3 (-37.74746f, transform.position.y, transform.position.z);
			}
			if (movementCounter == 2) {
				gameObject.transform.position = new Vector3 (-38.74746f, transform.position.y, transform.position.z);
			}
			if (movementCounter == 3) {
				gameObject.transform.position = new Vector3 (-39.74746f, transform.position.y, transform.position.z);
				movementCounter = 0;
			}
		}
			
	}
}
