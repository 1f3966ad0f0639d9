/*
 * Draws a full-screen character select image, applying the skin first when one is assigned, with
 * an invisible button on top that loads scene build index 2 when clicked.
 */
using UnityEngine;

public class CharacterSelect : MonoBehaviour {

    public Texture2D characterSelectTexture;
    public GUISkin skin;
    public GUIStyle invisibleButton;

	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
    void OnGUI()
    {
        if (skin != null)
        {
            GUI.skin = skin;
        }
        GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), characterSelectTexture);
        CharacterSelctGUI();
    }


    void StartGame(int level)
    {       //presses the start button 
        Application.LoadLevel(level);
    }

    /// <summary>
    /// The button rectangle uses integer division. For example, on a 1280x720 screen it starts at
    /// (517, 210) and spans 258 by 60 pixels.
    /// </summary>
    void CharacterSelctGUI()
    {
        ///***************** Start Button *******************
        if (GUI.Button(new Rect((Screen.width - 245) / 2, (Screen.height - 300) / 2, 245 + 13, 50 + 10), "", invisibleButton))
        {
            StartGame(2);
        }
    }
}
