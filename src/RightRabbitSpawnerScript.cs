using UnityEngine;

/// <summary>
/// Puts out the right-hand rabbit1 rabbits: one at start, then one per spawnRabbit request.
/// </summary>
public class RightRabbitSpawnerScript : RabbitSpawner {

	public static bool spawnRabbit;

	// Use this for initialization
	void Start () {
		spawnRabbit = true;
	}

	void FixedUpdate () {
		Spawn (ref spawnRabbit);
	}
}
