using UnityEngine;

/// <summary>
/// Puts out the right-hand rabbit4 rabbits: one at start, then one per spawnRabbit request.
/// </summary>
public class RightRabbitSpawner1 : RabbitSpawner {

	public static bool spawnRabbit;

	// Use this for initialization
	void Start () {
		spawnRabbit = true;
	}

	void FixedUpdate () {
		Spawn (ref spawnRabbit);
	}
}
