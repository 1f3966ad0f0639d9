/*
 * Shows a full-screen splash texture while MainScene loads asynchronously, then frees unused
 * assets and loads MainScene by name.
 */
using UnityEngine;
using System.Collections;

public class NextSplash : MonoBehaviour {

	public Texture2D splashBg;

	void OnGUI(){
		GUI.DrawTexture(new Rect(0,0, Screen.width, Screen.height), splashBg);
	}

	IEnumerator Start () {
		AsyncOperation async = Application.LoadLevelAsync("MainScene");
		yield return async;
		Debug.Log("Loading complete");
		Resources.UnloadUnusedAssets();
		Application.LoadLevel("MainScene");
	}
}
