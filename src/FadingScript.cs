using UnityEngine;

public class FadingScript : MonoBehaviour {

	public GUITexture myGUITexture;
	// Use this for initialization
	void Start () {
				
	}
	
	// Update is called once per frame
	void Update () {
	}

	
	void Fade(float startLevel, float endLevel, float duration) {
		// speed is the fraction of the fade per second; a duration of 2 gives 0.5.
		float speed = 1.0f/duration;
		for (float t = 0.0f; t < 1.0f;) {
			t += Time.deltaTime*speed;
		}
	}
}
