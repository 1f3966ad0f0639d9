using UnityEngine;

public class MexicanShootProjectileScript : MonoBehaviour {

	public Transform target;
	public GameObject waterProjectile;		//This is the water projectile prefab
	Vector3 mousePos;
	Vector3 objectPos;
	float angle;
	GameObject shootProjectile;

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame, so no click is lost or taken twice
	void Update () {

		//Calculation for angle of mouse in relation to wizard
		mousePos = Input.mousePosition;
		mousePos.z = 5.23f; //The distance between the camera and object

		objectPos = Camera.main.WorldToScreenPoint (target.position);
		mousePos.x = mousePos.x - objectPos.x;
		mousePos.y = mousePos.y - objectPos.y;

		angle = Mathf.Atan2 (mousePos.y, mousePos.x) * Mathf.Rad2Deg; 

		// Subtracting 90 turns the object's up axis, not its right axis, toward the cursor. A
		// cursor straight above the target gives angle 90, so Z rotation 0.
		transform.rotation = Quaternion.Euler(new Vector3(0,0, angle - 90));

		//Shooting the projectile at the point of the mouse click
		GameObject spawnPt = GameObject.Find("SpawnPoint");	//Find the spawn point for spawning projectile
		// The spawn point is looked up by name every frame. A shot fires only if it exists
		// and the click ray hits some collider.
		if (Input.GetMouseButtonDown (0) && spawnPt != null) {
			Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
			RaycastHit hit;

			if (Physics.Raycast (ray, out hit, Mathf.Infinity)) {
				shootProjectile = Instantiate (waterProjectile, spawnPt.transform.position, Quaternion.identity);
				// Gravity is off, so the shot keeps the heading given by the force below.
				shootProjectile.GetComponent<Rigidbody> ().useGravity = false;

				// The heading runs from the spawn point to the hit point.
				float x = hit.point.x - spawnPt.transform.position.x;
				float y = hit.point.y - spawnPt.transform.position.y;
				float z = 0;

				shootProjectile.GetComponent<Rigidbody> ().AddForce(shootProjectile.transform.TransformDirection(new Vector3 (x, y, z).normalized)* 2000 * Time.fixedDeltaTime);
			}
		}
	}
}
