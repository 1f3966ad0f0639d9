using UnityEngine;

/// <summary>
/// Empty behaviour: Start and FixedUpdate do nothing, so attaching it changes nothing.
/// </summary>
public class MexicanMovementScript : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// FixedUpdate is called once per physics step
	void FixedUpdate () {
	
	}
}
