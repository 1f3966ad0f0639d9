using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class LoadingMenuScript : MonoBehaviour
{

    [SerializeField]  // Access from the interior parts of this class //
    private Image load;
    [SerializeField]  // Access from the interior parts of this class //
    private float timer;

    // Use this for initialization
    void Start()
    {
        // Needs an object named "Loading Bar" with an Image, or this lookup fails on Start.
        load = GameObject.Find("Loading Bar").GetComponent<Image>();
        timer = 0.0f;
    }

    // Update is called once per frame
    void Update()
    {
        // At 0.2 per second the bar goes from 0 to 1 in about five seconds.
        timer += (Time.deltaTime * 0.2f);  // Runs the timer based on speed //
        load.fillAmount = timer;  // Fills the loading screen based on length of time including in timer //

        // Strictly greater than one, so the bar is shown full before build index 4 loads.
        if (timer > 1.0f)
        {
            timer = 1.0f;  // Stops timer //
            SceneManager.LoadScene(4);  // Transitions to main menu after timer ends //
        }
    }
}
