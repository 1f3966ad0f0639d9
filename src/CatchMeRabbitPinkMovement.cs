using UnityEngine;

/// <summary>
/// Position Transform Oscillation.
/// Changes the x or y position of the transform based on a sine wave.
/// </summary>
public class CatchMeRabbitPinkMovement : MonoBehaviour {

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
	/// <summary>
	/// Rotation angle value.
	/// </summary>
	protected float rotAngle;

	/// <summary>
	/// Each step adds a sine offset to the current position instead of setting it, so the movement
	/// builds up from wherever the rabbit is.
	/// </summary>
	void FixedUpdate () {
		angle += speed * Time.deltaTime;
		if (angle > 360f) {
			angle -= 360f;
		}

		// This needs a CatchMeRabbitPinkSprite on the same object. A splashed rabbit stops moving.
		if (!gameObject.GetComponent<CatchMeRabbitPinkSprite>().isSplashed) {
			// A nonzero z part of the rotation quaternion moves the bob from the y axis to the x
			// axis.
			if (transform.rotation.z != 0) {
				transform.position += new Vector3 (maxUpAndDown * Mathf.Sin (angle * toRadians), 0f, 0f);
			} else {
				transform.position += new Vector3 (0f, maxUpAndDown * Mathf.Sin (angle * toRadians), 0f);
			}
		}
	}
}
