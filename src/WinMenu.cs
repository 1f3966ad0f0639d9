using UnityEngine;
using UnityEngine.SceneManagement;

public class WinMenu : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {
        // Each win advances the shared level once, e.g. 10 becomes 11, then wraps to 1.
        LevelSelector.level++;

        if (LevelSelector.level > WackConstants.maxLevelCount)
        {
            LevelSelector.level = 1;
            Application.LoadLevel(7);
        }

    }

    // Update is called once per frame
    void Update()
    {
    }
}
