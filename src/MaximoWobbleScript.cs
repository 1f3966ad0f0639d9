using UnityEngine;

/// <summary>
/// While wobbleNow is set the object rocks a little back and forth each physics step; once it is
/// cleared it stands upright again, as it stood at start.
/// </summary>
public class MaximoWobbleScript : MonoBehaviour {

	public static bool wobbleNow;
	private Vector3 upright;
	private int wobbleCounter;

	// Use this for initialization
	void Start () {
		upright = transform.rotation.eulerAngles;
	}

	void FixedUpdate () {
		if (wobbleNow) {
			// Up to 5 degrees either way about z, one full swing about every 31 steps.
			wobbleCounter++;
			transform.rotation = Quaternion.Euler (upright + new Vector3 (0, 0, 5f * Mathf.Sin (wobbleCounter * 0.2f)));
		} else {
			wobbleCounter = 0;
			transform.rotation = Quaternion.Euler (upright);
		}
	}
}
