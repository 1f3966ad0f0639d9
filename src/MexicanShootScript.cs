using UnityEngine;

/// <summary>
/// Fires water at a clicked rabbit. The static points and level are shared with other scripts;
/// Rabbit1MovementScript reads level to pick bunny speed.
/// </summary>
public class MexicanShootScript : MonoBehaviour {
	public Transform character;
	public Transform water;
	GameObject spawnPt;
	
	public static int points = 0;
	public static int level = 1;
	
	// Use this for initialization
	void Start () {
		// Static fields outlive scene loads, so points is reset each time this component starts.
		// Level is not reset here.
		points = 0;
	}
	
	// Update is called once per frame, so no click is lost or taken twice
	void Update () {
		//Shooting the projectile at the point of the mouse click
		if (Input.GetMouseButtonDown (0)) {
			Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
			RaycastHit hit;

			// The wobble is cleared on every click, even one that hits nothing.
			MaximoWobbleScript.wobbleNow = false;

			if (Physics.Raycast (ray, out hit, Mathf.Infinity)) {
				// Below level 10 each tag is paired with a sprite-manager type. Rabbit2, rabbit3
				// and rabbit6 need Rabbit2SpriteManager, and rabbit4 and rabbit5 need
				// Rabbit1SpriteManager. The component is only read once the tag matches, and a hit
				// object without it throws. Rabbit1 fires regardless of splash state.
				if(level <10){
					if (hit.transform.tag == "rabbit1") {
						Debug.DrawLine(character.position, hit.point);
						
						// The spawn point is cached after the first lookup. Unity's object test
						// also fails for a destroyed spawn point, which triggers a fresh search.
						if(!spawnPt){
							spawnPt = GameObject.Find("SpawnPoint");	//Find the spawn point for spawning projectile
						}
						var instWater = Instantiate (water, spawnPt.transform.position, Quaternion.identity);
						// Direction is measured from the spawn point, where the shot starts, to the
						// rabbit. Speed is 20 units per second.
						instWater.GetComponent<Rigidbody> ().velocity = (hit.transform.gameObject.transform.position - spawnPt.transform.position).normalized * 20;
					}
					
					//for level 4
					if(hit.transform.tag == "rabbit2" && !hit.transform.gameObject.GetComponent<Rabbit2SpriteManager>().isSplashed){
						Debug.DrawLine(character.position, hit.point);
						
						if(!spawnPt){
							spawnPt = GameObject.Find("SpawnPoint");	//Find the spawn point for spawning projectile
						}
						var instWater = Instantiate (water, spawnPt.transform.position, Quaternion.identity);
						instWater.GetComponent<Rigidbody> ().velocity = (hit.transform.gameObject.transform.position - spawnPt.transform.position).normalized * 20;
					}
					
					
					//for level 5
					
					if(hit.transform.tag == "rabbit3" && !hit.transform.gameObject.GetComponent<Rabbit2SpriteManager>().isSplashed){
						Debug.DrawLine(character.position, hit.point);
						
						if(!spawnPt){
							spawnPt = GameObject.Find("SpawnPoint");	//Find the spawn point for spawning projectile
						}
						var instWater = Instantiate (water, spawnPt.transform.position, Quaternion.identity);
						// These tags aim by turning the shot to face the rabbit from the spawn
						// point, then using its forward axis at speed 20.
						instWater.transform.LookAt(hit.transform.gameObject.transform.position);
						instWater.GetComponent<Rigidbody> ().velocity = instWater.transform.forward * 20;
					}
					
					if(hit.transform.tag == "rabbit4" && !hit.transform.gameObject.GetComponent<Rabbit1SpriteManager>().isSplashed){
						Debug.DrawLine(character.position, hit.point);
						
						if(!spawnPt){
							spawnPt = GameObject.Find("SpawnPoint");	//Find the spawn point for spawning projectile
						}
						var instWater = Instantiate (water, spawnPt.transform.position, Quaternion.identity);
						instWater.transform.LookAt(hit.transform.gameObject.transform.position);
						instWater.GetComponent<Rigidbody> ().velocity = instWater.transform.forward * 20;
					}
					
					if(hit.transform.tag == "rabbit5" && !hit.transform.gameObject.GetComponent<Rabbit1SpriteManager>().isSplashed){
						Debug.DrawLine(character.position, hit.point);
						
						if(!spawnPt){
							spawnPt = GameObject.Find("SpawnPoint");	//Find the spawn point for spawning projectile
						}
						var instWater = Instantiate (water, spawnPt.transform.position, Quaternion.identity);
						instWater.transform.LookAt(hit.transform.gameObject.transform.position);
						instWater.GetComponent<Rigidbody> ().velocity = instWater.transform.forward * 20;
					}
					
					if(hit.transform.tag == "rabbit6" && !hit.transform.gameObject.GetComponent<Rabbit2SpriteManager>().isSplashed){
						Debug.DrawLine(character.position, hit.point);
						
						if(!spawnPt){
							spawnPt = GameObject.Find("SpawnPoint");	//Find the spawn point for spawning projectile
						}
						var instWater = Instantiate (water, spawnPt.transform.position, Quaternion.identity);
						instWater.transform.LookAt(hit.transform.gameObject.transform.position);
						instWater.GetComponent<Rigidbody> ().velocity = instWater.transform.forward * 20;
					}
				}
				else if(level == 10){
					if(hit.transform.tag=="rabbit1" && !hit.transform.gameObject.GetComponent<CatchMeRabbitBlueSprite>().isSplashed){
						Debug.DrawLine(character.position, hit.point);
						
						if(!spawnPt){
							spawnPt = GameObject.Find("SpawnPoint");	//Find the spawn point for spawning projectile
						}
						var instWater = Instantiate (water, spawnPt.transform.position, Quaternion.identity);
						instWater.GetComponent<Rigidbody> ().velocity = (hit.transform.gameObject.transform.position - spawnPt.transform.position).normalized * 20;
					}
					
					if(hit.transform.tag=="rabbit2" && !hit.transform.gameObject.GetComponent<CatchMeRabbitPinkSprite>().isSplashed){
						Debug.DrawLine(character.position, hit.point);
						
						if(!spawnPt){
							spawnPt = GameObject.Find("SpawnPoint");	//Find the spawn point for spawning projectile
						}
						var instWater = Instantiate (water, spawnPt.transform.position, Quaternion.identity);
						instWater.GetComponent<Rigidbody> ().velocity = (hit.transform.gameObject.transform.position - spawnPt.transform.position).normalized * 20;
					}
				}
			}
		}
	}

}
