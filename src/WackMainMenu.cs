using UnityEngine;
using UnityEngine.SceneManagement;

public class WackMainMenu : MonoBehaviour {


	// Use this for initialization
	void Start () {
		// timeScale persists across scene loads, so it is reset to 1 for Time-driven code here.
		Time.timeScale = 1;
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	/// <summary>
	/// sceneNum is a build-settings index.
	/// </summary>
	public void SceneChanger(int sceneNum)
	{
		SceneManager.LoadScene(sceneNum);
	}

	public void VicGame(){
		Application.OpenURL ("https://play.google.com/store/search?q=examplestudio");
	}



}
