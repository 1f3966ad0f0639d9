using UnityEngine;

/// <summary>
/// Puts out the left-hand rabbit6 rabbits: one at start, then one per spawnRabbit request.
/// </summary>
public class LeftRabbitSpawner2 : RabbitSpawner {

	public static bool spawnRabbit;

	// Use this for initialization
	void Start () {
		spawnRabbit = true;
	}

	void FixedUpdate () {
		Spawn (ref spawnRabbit);
	}
}
