using UnityEngine;

/// <summary>
/// Puts out the left-hand rabbit3 rabbits: one at start, then one per spawnRabbit request.
/// </summary>
public class LeftRabbitSpawner1 : RabbitSpawner {

	public static bool spawnRabbit;

	// Use this for initialization
	void Start () {
		spawnRabbit = true;
	}

	void FixedUpdate () {
		Spawn (ref spawnRabbit);
	}
}
