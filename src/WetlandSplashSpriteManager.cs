using UnityEngine;

/// <summary>
/// Plays the splash frames once, then destroys its own object.
/// </summary>
public class WetlandSplashSpriteManager : MonoBehaviour {

    public  Texture2D[] frames;         // Animation frames
    public  float frameTime;             // Amount of time that passes between changing frames
    private float lastFrameTime;        // Time when the last frame change occurred
    public int currFrame = 0;               // Current frame being displayed
    public static bool startAnimation;  // Indicate if the last frame was accessed
    private bool restarted;             // This splash has taken startAnimation once

    void Start () {
        lastFrameTime = Time.time;          // Get the current time
	}
	
	void FixedUpdate () {
        if (startAnimation && !restarted)
        {
            if ((Time.time - lastFrameTime) >= frameTime)                       // If enough time has passed between frames....
            {
                currFrame = (currFrame + 1) % frames.Length;                  // Get the next frame
                GetComponent<Renderer>().material.mainTexture = frames[currFrame];  // Update the texture
                lastFrameTime = Time.time;                                    // Update the time
                currFrame = 0;
                restarted = true;                                             // Restart once, then play on
            }
        }
        // The frame is advanced and applied before the end check, so the texture at index 4 is set
        // in the same step the object is destroyed.
        if ((Time.time - lastFrameTime) >= frameTime)                       // If enough time has passed between frames....
        {
            currFrame = (currFrame + 1) % frames.Length;                  // Get the next frame
            GetComponent<Renderer>().material.mainTexture = frames[currFrame];  // Update the texture
            lastFrameTime = Time.time;                                    // Update the time
            // frames needs at least 5 entries. With fewer, the modulo wraps before 4 and the
            // object is never destroyed.
            if (currFrame == 4)                                                 // If the last frame has been reached...
            {
                Destroy(this.gameObject);                                           // Destoy the object
            }
        }
        
    }
}
