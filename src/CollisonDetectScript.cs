using UnityEngine;

public class CollisonDetectScript : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
    /// <summary>
    /// Unity calls this only when one of the two colliders has a non-kinematic rigidbody.
    /// </summary>
    void OnCollisionEnter(Collision other) {        
        print("collision Occurs...");        
        print("hits with : "+other.gameObject.name);        
       
    }
}
