/*
 * Every 2 seconds picks a random tagged spawn point and a random prefab, instantiates the prefab
 * there, then sets its scale and depth flag from the spawn point's name so the move scripts can
 * place their effects. Spawn points are gathered once in Start, so points added later are not
 * used.
 */
using UnityEngine;

public class WackASharkSpawner : MonoBehaviour {

	public GameObject [] spawnTrgts;
	public GameObject[] newTrgts;
	private Vector3 prevSpawnPosition;
	private float mermaidTime;

	// Use this for initialization
	void Start () {
		spawnTrgts = GameObject.FindGameObjectsWithTag ("respawn");
		prevSpawnPosition = Vector3.zero;
		// The first spawn runs with no delay and then repeats every 2 s; mermaidTime starts 10 s
		// ahead, so index 2 cannot spawn during the first 10 seconds.
		InvokeRepeating ("spawnEnemies", .0f, 2f);
		mermaidTime = (Time.time + 10);
	}

	void spawnEnemies() {
		{
			GameObject spawnPoint = spawnTrgts [Random.Range (0, spawnTrgts.Length)];
			// Positions are compared by distance from the origin, so two points at equal distance
			// count as a repeat. A repeat gets one re-pick, which may land on the same point again
			// and leaves prevSpawnPosition unchanged.
			if (spawnPoint.transform.position.magnitude == prevSpawnPosition.magnitude) {
				spawnPoint = spawnTrgts [Random.Range (0, spawnTrgts.Length)];
			} else {
				prevSpawnPosition = spawnPoint.transform.position;
			}
			Vector3 spawnTrgtPosition = spawnPoint.transform.position;
			int spawnRandomNew = Random.Range (0, newTrgts.Length);
			// Index 2 may spawn only once mermaidTime has passed, which then pushes the timer 10 s
			// ahead; otherwise the re-pick draws from every entry but the last, which excludes
			// index 2 only when newTrgts has three entries.
			if (spawnRandomNew == 2) {
				if (mermaidTime < Time.time) {
					mermaidTime = (Time.time + 10);
				} else {
					spawnRandomNew = Random.Range (0, newTrgts.Length-1);
				}
			}
			GameObject spawnedObject = Instantiate (newTrgts [spawnRandomNew], spawnTrgtPosition, spawnPoint.transform.rotation);
			// Spawners whose names contain 3, 7 or 8 are far (scale 1), those with 2, 5 or 6 are
			// mid (1.5), and all others are near (2). A clone's name includes its prefab name, so
			// the Contains checks decide which move script receives the flag.
			if (spawnPoint.transform.name.Contains("EnemySpawner3") || spawnPoint.transform.name.Contains("EnemySpawner7") || spawnPoint.transform.name.Contains("EnemySpawner8")) {
				spawnedObject.transform.localScale = new Vector3 (1, 1, 1);

				if (spawnedObject.transform.name.Contains("Shark")) {
					spawnedObject.GetComponent<SharkMoveScript> ().isFar = true;
				} else if (spawnedObject.transform.name.Contains("Seal")) {
					spawnedObject.GetComponent<SealMoveScript> ().isFar = true;
				} else if (spawnedObject.transform.name.Contains("Mermaid")) {
					spawnedObject.GetComponent<MermaidMoveScript> ().isFar = true;
				}
			} else if(spawnPoint.transform.name.Contains("EnemySpawner2") || spawnPoint.transform.name.Contains("EnemySpawner5") || spawnPoint.transform.name.Contains("EnemySpawner6")){
				spawnedObject.transform.localScale = new Vector3 (1.5f, 1.5f, 1.5f);

				if (spawnedObject.transform.name.Contains("Shark")) {
					spawnedObject.GetComponent<SharkMoveScript> ().isMid = true;
				} else if (spawnedObject.transform.name.Contains("Seal")) {
					spawnedObject.GetComponent<SealMoveScript> ().isMid = true;
				} else if (spawnedObject.transform.name.Contains("Mermaid")) {
					spawnedObject.GetComponent<MermaidMoveScript> ().isMid = true;
				}
			}
			else{
				spawnedObject.transform.localScale = new Vector3 (2, 2, 2);

				if (spawnedObject.transform.name.Contains("Shark")) {
					spawnedObject.GetComponent<SharkMoveScript> ().isNear = true;
				} else if (spawnedObject.transform.name.Contains("Seal")) {
					spawnedObject.GetComponent<SealMoveScript> ().isNear = true;
				} else if (spawnedObject.transform.name.Contains("Mermaid")) {
					spawnedObject.GetComponent<MermaidMoveScript> ().isNear = true;
				}
			}
		}
	}
}
