/*
 * Pausing is driven by a flag that PausedOn and PausedOff set: every frame, Update shows or hides
 * the pause panel and sets the time scale to match.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class PausedMenu : MonoBehaviour
{

    public GameObject pausePanel;
    bool paused;

    public WeaponPopup wpop;

    // Use this for initialization
    void Start ()
    {
        pausePanel.SetActive(false);
	}
	
	// Update is called once per frame
	void Update ()
    {
        if (paused == true)
        {
            // Stops the weapon popup while paused; the resume branch leaves popEnable as it is.
            wpop.popEnable = false; 
            pausePanel.SetActive(true);
            Time.timeScale = 0.0f;
        }

        else
        {
            Time.timeScale = 1.0F;
            pausePanel.SetActive(false);
        }
	}


    public void PausedOn ()
    {
        paused = true;
    }

    public void PausedOff ()
    {
        paused = false;
    }

    public void SceneChanger (int sceneNum)
    {
        SceneManager.LoadScene(sceneNum);
    }

}
