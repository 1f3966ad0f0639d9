using UnityEngine;

public class WackSpawner2 : MonoBehaviour {

	// Use this for initialization
	void Start () {}
	
	// Update is called once per frame
	void Update () {}
}
