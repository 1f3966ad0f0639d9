/*
 * Draws screenBg over the whole screen with a button showing buttonBg, centred at its native size;
 * clicking it quits the application.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class TestScene1 : MonoBehaviour {

	public Texture2D screenBg;
	public Texture2D buttonBg;
	private void OnGUI()
	{
		GUI.DrawTexture(new Rect(0,0,Screen.width, Screen.height), screenBg);
		if(GUI.Button(new Rect(Screen.width/2-buttonBg.width/2,Screen.height/2-buttonBg.height/2,buttonBg.width,buttonBg.height),buttonBg,""))
		{
			Application.Quit();
			
		}
	}


}
