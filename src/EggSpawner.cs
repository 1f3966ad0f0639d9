using UnityEngine;

/// <summary>
/// Drops a random egg prefab from this position, timed to the parent's "egg" animation, with the
/// interval shrinking as eggs fall.
/// </summary>
public class EggSpawner : MonoBehaviour {

	public Transform[] eggs;
	public int eggType;
	public float spawnRate = 5f;
	public float nextEggTime;
	public static int level=1;
	private float spawnRateNow;
	private float nextEggTimeNow;
	private bool eggspawn = false;
	/// <summary>
	/// Setting respawn restarts the timing and spawn rate of every spawner; it is cleared after the
	/// physics step in which they take it.
	/// </summary>
	public static bool respawn=false;
	private bool respawned=false;
	private float timeNow=0f;
	private int spawnRateChangeTimer=0;

	void Start () {
		// Start dropping Eggs at slightly different times.
		nextEggTimeNow = nextEggTime;
		if(PointStorage.getLevelCompleted()==0){
		}
		spawnRateNow=spawnRate;
		if(Time.time>0){
			nextEggTimeNow = nextEggTime;
			nextEggTimeNow += Time.time;
		}
	}
	void FixedUpdate () {
		if(respawn && !respawned){
			if(Time.time>0){
				nextEggTimeNow = nextEggTime;
				nextEggTimeNow += Time.time;
			}
			spawnRateNow=spawnRate;
			spawnRateChangeTimer=0;
			respawned=true;
		}

		if(nextEggTimeNow <= Time.time) {
			transform.parent.GetComponent<Animation>().CrossFade ("egg");


			// Add current time and "rate" to nextEggTime for next Egg
			nextEggTimeNow = Time.time+spawnRateNow;
			spawnRateChangeTimer++;
			if(spawnRateChangeTimer>=5)
			{
				// Every fifth egg the interval shrinks by 6%, e.g. 5 s, then 4.7 s, then 4.418 s,
				// down to the 0.3 s floor.
				spawnRateNow*=0.94f;
				spawnRateChangeTimer=0;
			}
			spawnRateNow=Mathf.Clamp(spawnRateNow,0.3f,99f);

			eggspawn=true;
		}
		// The egg only appears once the "egg" clip has played 0.9 s, so it matches the animation.
		// eggspawn keeps it to one egg per trigger.
		if(transform.parent.GetComponent<Animation>().IsPlaying("egg") && eggspawn==true && transform.parent.GetComponent<Animation>()["egg"].time>=.9)
		{
			SpawnEgg();
			eggspawn=false;
		}
	}

	void Update () {
		if(respawned){
			respawn=false;
			respawned=false;
		}
	}

	void SpawnEgg () {
		// The integer Random.Range excludes the max, giving indices 0 to Length-1. An empty array
		// cannot spawn.
		eggType=Mathf.Abs(Random.Range(0,eggs.Length));
		Instantiate(eggs[eggType], transform.position, Quaternion.identity);
	}
}
