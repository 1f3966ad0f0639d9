using UnityEngine;

public class AnimationTime : MonoBehaviour {

    // Creating an instance of Animator //
    Animator anim;

	// Use this for initialization
	void Start ()
    {
        anim = GetComponent<Animator>();  // Getting the animator component //
        // Held off for 1.5 seconds of scaled time, so a zero timeScale delays it further.
        anim.enabled = false;  // Disabling animations before game activates //
        // The string must match the method name exactly.
        Invoke("Enabling", 1.5f);  // Invokes a few seconds for countdown //
	}

    /// <summary>
    /// Enabling gets called after 1.5f since Invoke occurs at the start //
    /// </summary>
    void Enabling()
    {
        anim.enabled = true;  // Turns on animations after countdown starts //
    }

}
