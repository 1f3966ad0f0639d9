using UnityEngine;

public class FaceScript : MonoBehaviour {
	public static int faceNum;
	public Material[] mats1;
	public Material[] mats2;
	public Material[] mats3;
	public Material[] mats4;
	public Material[] mats5;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		// The shared faceNum selects from mats1 only, and must be a valid index into it.
		GetComponent<Renderer>().material = mats1[faceNum];
	}
}
