using UnityEngine;

/// <summary>
/// Shared body of the six rabbit spawners. Each subclass keeps its own static spawnRabbit flag,
/// which other scripts set to ask that spawner for a new rabbit.
/// </summary>
public class RabbitSpawner : MonoBehaviour {

	public GameObject rabbit;
	private GameObject lastRabbit;

	/// <summary>
	/// If asked, puts a new rabbit at this spawner's place and clears the request. At level 10 the
	/// catch-me rabbits go by themselves, so the next one also comes once the last one is gone.
	/// </summary>
	protected void Spawn (ref bool spawnRabbit) {
		if (spawnRabbit || (MexicanShootScript.level == 10 && !lastRabbit)) {
			lastRabbit = Instantiate (rabbit, transform.position, transform.rotation);
			spawnRabbit = false;
		}
	}
}
