using UnityEngine;

public class EggCatcherScript : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
    /// <summary>
    /// Destroys any object that enters this trigger, not only eggs. This collider must be set as a
    /// trigger for the call to happen.
    /// </summary>
    void OnTriggerEnter(Collider theCollision)
    {
        Destroy(theCollision.gameObject);
    }
}
