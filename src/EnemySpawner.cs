/*
 * Finds every object tagged "respawn" once at start, then, after half a second and every second
 * after, instantiates a random prefab from newTrgts at a random spawn point's position and
 * rotation. prevSpawnPosition records the last accepted point, so that picking it again right away
 * leads to one re-pick.
 */
using UnityEngine;

public class EnemySpawner : MonoBehaviour
{
    public GameObject[] spawnTrgts;
    public GameObject[] newTrgts;
    Vector3 prevSpawnPosition;
	// Use this for initialization
	void Start () {
        spawnTrgts = GameObject.FindGameObjectsWithTag("respawn");
        prevSpawnPosition = Vector3.zero;
        InvokeRepeating("SpawnEnemy", 0.5f, 1f);
	}
	
	// Update is called once per frame
	void Update () {
		
	}

    void SpawnEnemy()
    {
        GameObject spawnPoint = spawnTrgts[Random.Range(0, spawnTrgts.Length)];
        float checkPrevPos = spawnPoint.transform.position.magnitude;
        // Points are compared only by their distance from the origin, and the re-pick below is not
        // checked again.
        if (checkPrevPos == prevSpawnPosition.magnitude)
        {
            spawnPoint = spawnTrgts[Random.Range(0, spawnTrgts.Length)];
        }
        else
            prevSpawnPosition = spawnPoint.transform.position;
        Vector3 pos = spawnPoint.transform.position;
        Instantiate(newTrgts[Random.Range(0, newTrgts.Length)], pos, spawnPoint.transform.rotation);
    }
}
