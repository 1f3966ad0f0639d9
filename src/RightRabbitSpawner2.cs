using UnityEngine;

/// <summary>
/// Puts out the right-hand rabbit5 rabbits: one at start, then one per spawnRabbit request.
/// </summary>
public class RightRabbitSpawner2 : RabbitSpawner {

	public static bool spawnRabbit;

	// Use this for initialization
	void Start () {
		spawnRabbit = true;
	}

	void FixedUpdate () {
		Spawn (ref spawnRabbit);
	}
}
