/*
 * Drives a spawned target's bob-and-hover motion and its timed lifetime in FixedUpdate. While not
 * splashed, an angle advances along a sine curve that moves the object, pauses near 180 degrees
 * for a 100-tick float during which it wobbles sideways, and a tick counter spawns a wave, then a
 * second splash, then destroys the object. The depth flags, set by the spawner after
 * instantiation, choose the wave offsets. The public isSplashed, which this script never sets true
 * itself, halts the motion and the timed events.
 */
using UnityEngine;

public class SharkMoveScript : MonoBehaviour {

	protected float angle;
	public float maxUpAndDown = 1.00f;
	public float speed = 200.0f;
	protected float toRadians = Mathf.PI / 180;
	public float amount = 100f;
	public float wobbleSpeed = 1f;

	private bool floatNow;
	private int floatTimer;
	public bool isSplashed;
	private int destroyTimer;
	private Vector3 rotation = Vector3.zero;

	private Vector3 lastPos;
	private float dist;
	private bool startWobble;
	private int wobbleCount;
	private float currentPosition;
	public float sharkSpeed = 0.001f;
	private int sharkRand;
	private float direction = 1;
	private bool splashMove;
	private bool walkLeft, walkRight;

	public bool isFar, isMid, isNear;
	public GameObject waterSplat, waterWave;
	private GameObject waveObject;

	// Use this for initialization
	void Start () {
		floatNow = false;
		floatTimer = 0;
		isSplashed = false;
		destroyTimer = 0;
		startWobble = false;
		lastPos = transform.position;
		// Random.Range with ints excludes the max, so this is 0, 1 or 2; it chooses which
		// direction the float wobble starts in.
		sharkRand = Random.Range (0, 3);
		splashMove = false;

		// Levels 0 and 1 override the inspector value of sharkSpeed; every other level keeps it.
		if (LevelSelector.level == 0) {
			sharkSpeed = 0.15f;
		}
		if (LevelSelector.level == 1) {
			sharkSpeed = 0.15f;
		}

		Instantiate (waterSplat, transform.position + new Vector3 (-0.5f, 4.5f, -0.002f), transform.rotation);
		waveObject = null;
	}

	void FixedUpdate(){
		if (!isSplashed) {
			if (!floatNow) {
				// Inside FixedUpdate Time.deltaTime is the fixed step, so with speed 200 and a
				// 0.02 s step the angle gains 4 degrees per tick.
				angle += speed * Time.deltaTime;
			}
			// The angle stops growing once floatNow is set, so it stays in this window while
			// floatTimer counts to 100. If the next increment after release still lands below 180,
			// the float starts again; with 4-degree steps from 0 the angle lands on 176, floats,
			// then moves to 180 and leaves.
			if (angle >= 175 && angle < 180) {
				floatNow = true;
				floatTimer++;
				startWobble = true;
				if (floatTimer == 100) {
					floatNow = false;
					floatTimer = 0;
					startWobble = false;
				}
			}
			if (angle > 360) {
				angle -= 360;
			}
			// rotation.z is a quaternion component, not an Euler angle, so any z rotation switches
			// the bob to the x axis. Sine is positive from 0 to 180 degrees and negative after, so
			// the object first rises and then sinks, by up to maxUpAndDown per tick.
			if (transform.rotation.z != 0 && !floatNow) {
				//This is the horizontal up and down movement
				transform.position = transform.position + new Vector3 (maxUpAndDown * Mathf.Sin (angle * toRadians), 0.0f, 0.0f);
			} else if(!floatNow){
				//This is the vertical up and down movement
				transform.position = transform.position + new Vector3 (0.0f, maxUpAndDown * Mathf.Sin (angle * toRadians), 0.0f);
			}
		}

		// Counts ticks since spawn: a wave at 50, a splash and wave removal at 180, and
		// self-destruction at 200.
		destroyTimer++;

		// Each depth flag that is true instantiates a wave below the object at its own offset, and
		// waveObject keeps the last one created.
		if (destroyTimer == 50 && !isSplashed) {
			if (isNear) {
				waveObject = Instantiate (waterWave, transform.position + new Vector3 (0.5f, -0.7f, -0.002f), transform.rotation);
			}
			if (isMid) {
				waveObject = Instantiate (waterWave, transform.position + new Vector3 (0.5f, -0.55f, -0.002f), transform.rotation);
			}
			if (isFar) {
				waveObject = Instantiate (waterWave, transform.position + new Vector3 (0.5f, -0.6f, -0.002f), transform.rotation);
			}
		}

		if (destroyTimer == 180 && !isSplashed) {
			Instantiate (waterSplat, transform.position + new Vector3 (-0.5f, 0.85f, -0.002f), transform.rotation);
			Destroy (waveObject);
		}

		// All three timed events require !isSplashed, so once splashed the counter keeps running
		// but this script no longer removes the object.
		if (destroyTimer == 200 && !isSplashed) {
			destroyTimer = 0;
			Destroy (this.gameObject);
		}

		if (startWobble && !isSplashed) {
			wobbleCount++;
			// sharkRand 0 or 1 steps right, left, right, left in 25-tick quarters of floatTimer,
			// and 2 runs the mirror order. Vector3.Lerp clamps t, so once Time.time reaches 1 the
			// full step applies: (Random.value + 0.5) * sharkSpeed, which is 0.075 to 0.225 with
			// sharkSpeed 0.15.
			if (sharkRand == 0 || sharkRand == 1) {
				if(floatTimer < 25){
					transform.position = Vector3.Lerp (transform.position, transform.position + new Vector3 ((Random.value + 0.5f) * sharkSpeed, 0.0f, 0.0f), Time.time);
				} else if (floatTimer >= 25 && floatTimer < 50) {
					transform.position = Vector3.Lerp (transform.position, transform.position - new Vector3 ((Random.value + 0.5f) * sharkSpeed, 0.0f, 0.0f), Time.time);
				} else if (floatTimer >= 50 && floatTimer < 75) {
					transform.position = Vector3.Lerp (transform.position, transform.position + new Vector3 ((Random.value + 0.5f) * sharkSpeed, 0.0f, 0.0f), Time.time);
				} else if (floatTimer >= 75) {
					transform.position = Vector3.Lerp (transform.position, transform.position - new Vector3 ((Random.value + 0.5f) * sharkSpeed, 0.0f, 0.0f), Time.time);
				}
			} else if (sharkRand == 2 || sharkRand == 3) {
				if(floatTimer < 25){
					transform.position = Vector3.Lerp (transform.position, transform.position - new Vector3 ((Random.value + 0.5f) * sharkSpeed, 0.0f, 0.0f), Time.time);
				} else if (floatTimer >= 25 && floatTimer < 50) {
					transform.position = Vector3.Lerp (transform.position, transform.position + new Vector3 ((Random.value + 0.5f) * sharkSpeed, 0.0f, 0.0f), Time.time);
				} else if (floatTimer >= 50 && floatTimer < 75) {
					transform.position = Vector3.Lerp (transform.position, transform.position - new Vector3 ((Random.value + 0.5f) * sharkSpeed, 0.0f, 0.0f), Time.time);
				} else if (floatTimer >= 75) {
					transform.position = Vector3.Lerp (transform.position, transform.position + new Vector3 ((Random.value + 0.5f) * sharkSpeed, 0.0f, 0.0f), Time.time);
				}
			}
		} else if (isSplashed) {
			// splashMove limits the 0.5 upward lift to one tick, while the wave is destroyed on
			// every splashed tick.
			if (!splashMove) {
				transform.position = new Vector3(transform.position.x, transform.position.y + 0.5f, transform.position.z);
				splashMove = true;
			}
			Destroy (waveObject);
		}

		// Keeps the wave's x tied to the object's x with a depth-dependent offset, while its y and
		// z stay where the wave was spawned.
		if (waveObject != null) {
			if (isNear) {
				waveObject.transform.position = new Vector3 (transform.position.x - 1.65f, waveObject.transform.position.y, waveObject.transform.position.z);
			}
			if (isMid) {
				waveObject.transform.position = new Vector3 (transform.position.x - 1.25f, waveObject.transform.position.y, waveObject.transform.position.z);
			}
			if (isFar) {
				waveObject.transform.position = new Vector3 (transform.position.x - 1f, waveObject.transform.position.y, waveObject.transform.position.z);
			}
		}
	}
}
