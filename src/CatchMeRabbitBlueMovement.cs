using UnityEngine;

/// <summary>
/// Position Transform Oscillation.
/// Changes the x or y position of the transform based on a sine wave.
/// </summary>
public class CatchMeRabbitBlueMovement : MonoBehaviour {

	/// <summary>
	/// Bounciness value, in units.
	/// </summary>
	public float maxUpAndDown = 1.0f;
	/// <summary>
	/// How fast the effect occurs.
	/// </summary>
	public float speed = 200f;
	/// <summary>
	/// Degrees times this val => radians.
	/// </summary>
	protected float toRadians = 0.0174532924f;
	/// <summary>
	/// Angle running value for sine.
	/// </summary>
	protected float angle;
	
	void FixedUpdate () {
		angle += speed * Time.deltaTime;
		// Sine repeats every 360 degrees, so the wrap only keeps the number small. At speed 200
		// and a 0.02 s step, angle grows 4 degrees per step, so one bob takes 90 steps.
		if (angle > 360f) {
			angle -= 360f;
		}
		
		// This needs a CatchMeRabbitBlueSprite on the same object. Bobbing stops once the rabbit
		// is splashed.
		if (!gameObject.GetComponent<CatchMeRabbitBlueSprite>().isSplashed) {
			// rotation.z is the quaternion component, not degrees, so any rotation with a nonzero
			// z part moves the bob to the x axis.
			if (transform.rotation.z != 0) {
				transform.position += new Vector3 (maxUpAndDown * Mathf.Sin (angle * toRadians), 0f, 0f);
			} else {
				transform.position += new Vector3 (0f, maxUpAndDown * Mathf.Sin (angle * toRadians), 0f);
			}
		}
	}
}
