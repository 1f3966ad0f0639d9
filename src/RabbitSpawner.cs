using UnityEngine;

/// <summary>
/// Shared body of the six rabbit spawners. Each subclass keeps its own static spawnRabbit flag,
/// which other scripts set to ask that spawner for a new rabbit.
/// </summary>
public class RabbitSpawner : MonoBehaviour {

	public GameObject rabbit;

	/// <summary>
	/// If asked, puts a new rabbit at this spawner's place and clears the request.
	/// </summary>
	protected void Spawn (ref bool spawnRabbit) {
		if (spawnRabbit) {
			Instantiate (rabbit, transform.position, transform.rotation);
			spawnRabbit = false;
		}
	}
}
