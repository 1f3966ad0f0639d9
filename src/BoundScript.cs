/*
 * Trigger volume that removes rabbits crossing it. It matches the entering object's tag, sets the
 * static spawnRabbit flag on the spawner class paired with that tag, and destroys the rabbit. For
 * rabbit1 and rabbit2 it also raises a missed flag on RabbitSoundManager, picked by the current
 * MexicanShootScript.level.
 */
using UnityEngine;

public class BoundScript : MonoBehaviour {
	
	void Start () {
		
	}
	
	void Update () {
		
	}
	
	void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.tag == "rabbit1")
		{
			RightRabbitSpawnerScript.spawnRabbit = true;
			// Only levels 1 to 10 have a flag. On any other level no missed flag is set, but the
			// rabbit is still destroyed.
			if (MexicanShootScript.level == 1) {
				RabbitSoundManager.missedMeR1L1 = true;
			}
			if (MexicanShootScript.level == 2) {
				RabbitSoundManager.missedMeR1L2 = true;
			}
			if (MexicanShootScript.level == 3) {
				RabbitSoundManager.missedMeR1L3 = true;
			}
			if (MexicanShootScript.level == 4) {
				RabbitSoundManager.missedMeR1L4 = true;
			}
			if (MexicanShootScript.level == 5) {
				RabbitSoundManager.missedMeR1L5 = true;
			}
			if (MexicanShootScript.level == 6) {
				RabbitSoundManager.missedMeR1L6 = true;
			}
			if (MexicanShootScript.level == 7) {
				RabbitSoundManager.missedMeR1L7 = true;
			}
			if (MexicanShootScript.level == 8) {
				RabbitSoundManager.missedMeR1L8 = true;
			}
			if (MexicanShootScript.level == 9) {
				RabbitSoundManager.missedMeR1L9 = true;
			}
			if (MexicanShootScript.level == 10) {
				RabbitSoundManager.missedMeR1L10 = true;
			}
			// Destroys the object that owns the entered collider, after its flags are set.
			Object.Destroy(other.GetComponent<Collider>().gameObject);
			
		}
		
		// Same steps for the second rabbit type, with the left spawner and the R2 flag set.
		if (other.gameObject.tag == "rabbit2")
		{
			LeftRabbitSpawnerScript.spawnRabbit = true;
			if (MexicanShootScript.level == 1) {
				RabbitSoundManager.missedMeR2L1 = true;
			}
			if (MexicanShootScript.level == 2) {
				RabbitSoundManager.missedMeR2L2 = true;
			}
			if (MexicanShootScript.level == 3) {
				RabbitSoundManager.missedMeR2L3 = true;
			}
			if (MexicanShootScript.level == 4) {
				RabbitSoundManager.missedMeR2L4 = true;
			}
			if (MexicanShootScript.level == 5) {
				RabbitSoundManager.missedMeR2L5 = true;
			}
			if (MexicanShootScript.level == 6) {
				RabbitSoundManager.missedMeR2L6 = true;
			}
			if (MexicanShootScript.level == 7) {
				RabbitSoundManager.missedMeR2L7 = true;
			}
			if (MexicanShootScript.level == 8) {
				RabbitSoundManager.missedMeR2L8 = true;
			}
			if (MexicanShootScript.level == 9) {
				RabbitSoundManager.missedMeR2L9 = true;
			}
			if (MexicanShootScript.level == 10) {
				RabbitSoundManager.missedMeR2L10 = true;
			}
			Object.Destroy(other.GetComponent<Collider>().gameObject);
		}

		// Tags rabbit3 to rabbit6 only set their spawner flag and raise no missed flag.
		if (other.gameObject.tag == "rabbit3")
		{
			LeftRabbitSpawner1.spawnRabbit = true;
			Object.Destroy(other.GetComponent<Collider>().gameObject);
		}

		if (other.gameObject.tag == "rabbit4")
		{
			RightRabbitSpawner1.spawnRabbit = true;
			Object.Destroy(other.GetComponent<Collider>().gameObject);
		}

		if (other.gameObject.tag == "rabbit5")
		{
			RightRabbitSpawner2.spawnRabbit = true;
			Object.Destroy(other.GetComponent<Collider>().gameObject);
		}

		if (other.gameObject.tag == "rabbit6")
		{
			LeftRabbitSpawner2.spawnRabbit = true;
			Object.Destroy(other.GetComponent<Collider>().gameObject);
		}
		
		
	}
}
