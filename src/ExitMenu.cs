/*
 * Hides an exit panel at start and shows it on Escape or ExitOn; ExitOff loads scene index 0 and
 * QuitGame closes the application.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class ExitMenu : MonoBehaviour
{

    public GameObject exitPanel;

    // Use this for initialization
    void Start ()
    {
        exitPanel.SetActive(false);
    }
	
    // Update is called once per frame
    void Update ()
    {
        // Escape only opens the panel and never closes it again.
        if (Input.GetKeyDown(KeyCode.Escape))
        {
                exitPanel.SetActive(true);
        }
    }

    public void ExitOn ()
    {
        exitPanel.SetActive(true);
    }


    public void ExitOff()
    {
        SceneManager.LoadScene(0);
    }

    public void QuitGame()
    {
        Application.Quit();
    }
}
