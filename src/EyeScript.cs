using UnityEngine;

public class EyeScript : MonoBehaviour {
	public Material[] eyemats;
	public static int eyeNum=0;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Reapplied every frame so changes to the shared eyeNum show at once; it must index
		// eyemats.
		GetComponent<Renderer>().material = eyemats[eyeNum];

	}
}
