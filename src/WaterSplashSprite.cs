/*
 * Plays a frame-by-frame splash animation on this object's renderer during FixedUpdate, holds the
 * last frame for a while, then credits points for the creature in parentObject and removes both
 * objects. Each time frameTime elapses, the next texture from frames is applied. Once frame 7 is
 * shown, splashStayCount counts up to 20 before scoring. The score is a WackConstants value chosen
 * by the parent's name (Shark, Seal or Mermaid) and by the number its changer script holds. That
 * value is added to the static WaterGunScript.points and shown by a spawned copy of pointObject.
 * The static startAnimation flag, shared by every instance, lets each splash reset its animation
 * to frame 0 once.
 */
using UnityEngine;

public class WaterSplashSprite : MonoBehaviour {

    /// <summary>
    /// Needs at least eight entries, because the index must reach 7 before any scoring happens.
    /// With fewer textures the modulo wraps before 7 and the splash cycles without ever scoring.
    /// </summary>
    public  Texture2D[] frames;         // Animation frames
    /// <summary>
    /// Measured in seconds against Time.time differences. With 0 or less, a frame change happens on
    /// every FixedUpdate call.
    /// </summary>
    public float frameTime;             // Amount of time that passes between changing frames
    /// <summary>
    /// Set in Start and after each frame change. It is left untouched while the last frame is held,
    /// which is why the hold counter advances on every tick then.
    /// </summary>
    private float lastFrameTime;        // Time when the last frame change occurred
    /// <summary>
    /// Public, so a value set in the Inspector is the starting index; the first texture applied is
    /// the one after it.
    /// </summary>
    public int currFrame;               // Current frame being displayed
    public bool isRabbit1;              // Indicate if the rabbit that splashed was Rabbit1
    public bool isRabbit2;              // Indicate if the rabbit that splashed was Rabbit2
    /// <summary>
    /// Reset to 0 in Start, and again when it reaches 20 just before scoring.
    /// </summary>
    public int splashStayCount;         // Indicate how long the splash stayed before disappearing
    /// <summary>
    /// For points to be awarded, its name must contain Shark, Seal or Mermaid and it must carry the
    /// matching changer script. It is destroyed together with the splash.
    /// </summary>
    public GameObject parentObject; // Parent of the splash (rabbit that was splashed)
    /// <summary>
    /// The prefab needs a PointScript component, since the spawned copy's pointVal is written right
    /// after Instantiate.
    /// </summary>
    public GameObject pointObject;  // Holds the points value for the splash
    private GameObject pointShow;       // Holds the instantiated pointObject to show after animation
    /// <summary>
    /// Static, so one assignment affects every WaterSplashSprite at once rather than a single
    /// splash.
    /// </summary>
    public static bool startAnimation = false; // Indicate if the last animation frame was played
    /// <summary>
    /// A per-instance guard, so each splash takes the reset path at most once even while the shared
    /// flag stays true.
    /// </summary>
    private bool restarted;             // This splash has taken startAnimation once
    /// <summary>
    /// Starting the clock here makes the first frame change happen frameTime seconds after Start
    /// runs.
    /// </summary>
    void Start () {
        lastFrameTime = Time.time;          // Get the current time
        splashStayCount = 0;
	}
	
	
	/// <summary>
	/// Runs at the fixed physics step rather than per rendered frame, so a frame change can come up
	/// to one step later than frameTime.
	/// </summary>
	void FixedUpdate () {
        // The reset path is taken once per instance, and only after frameTime has passed since the
        // last change.
        if(WaterSplashSprite.startAnimation && !restarted)
        {
            if ((Time.time - lastFrameTime) >= frameTime)                       // If enough time has passed between frames....
            {
                currFrame = (currFrame + 1) % frames.Length;                  // Get the next frame
                // Requires a Renderer on this object. Renderer.material returns this renderer's
                // own material instance, so other objects sharing the material asset keep their
                // texture.
                GetComponent<Renderer>().material.mainTexture = frames[currFrame];  // Update the texture
                lastFrameTime = Time.time;                                    // Update the time
                // The advanced frame stays on screen but the index is zeroed, so the next regular
                // step shows frames[1]. For example, currFrame 3 shows frames[4], then becomes 0,
                // then the next step shows frames[1].
                currFrame = 0;
                restarted = true;                                             // Restart once, then play on
            }
        }
        // The reset path has just updated lastFrameTime, so in that same call this check is false
        // unless frameTime is 0 or less. The frame therefore never advances twice in one step.
        if ((Time.time - lastFrameTime) >= frameTime)                       // If enough time has passed between frames....
        {
            // Only indices 0 to 6 advance. Once 7 is reached the index stays there until the hold
            // ends.
            if (currFrame <= 6)
            {
                // With eight or more textures this is a plain increment; the modulo only matters
                // with fewer. For example, with 5 textures index 4 becomes 0, so 7 is never
                // reached.
                currFrame = (currFrame + 1) % frames.Length;                  // Get the next frame
                GetComponent<Renderer>().material.mainTexture = frames[currFrame];  // Update the texture
                // The interval restarts only on an actual frame change, which keeps shown frames
                // at least frameTime apart.
                lastFrameTime = Time.time;                                    // Update the time
            }
            // This is checked in the same call as the step from 6 to 7, so the first count happens
            // on the tick frame 7 appears.
            if (currFrame == 7)                                                 // If the last frame has been reached...
            {
                // This branch does not refresh lastFrameTime. Once frameTime has passed, the outer
                // check stays true and the counter rises on every FixedUpdate call.
                splashStayCount++;
                // Worked count: the counter is 1 on the tick frame 7 appears. After frameTime has
                // passed it rises once per fixed step, so 19 more steps reach 20. The last frame
                // therefore stays for about frameTime plus 19 fixed steps.
                if (splashStayCount == 20)                                       // Delay the last frame
                {
                    splashStayCount = 0;
                    currFrame = 0;
                    // Names are tested in the order Shark, Seal, Mermaid with case-sensitive
                    // Contains, so a name holding several of these scores as the first match. Any
                    // other name awards nothing, but both objects are still destroyed below.
                    if (parentObject.transform.name.Contains("Shark"))
                    {
                        // sharkNum values 0 to 6 each map to one WackConstants value; any other
                        // number adds no points and spawns no popup. The component is fetched
                        // again in every test, so the parent must carry SharkChangerScript.
                        if (parentObject.GetComponent<SharkChangerScript>().sharkNum == 0)  // Points to shark\blue
                        {
                            WaterGunScript.points += WackConstants.shark_blue_value;
                            // The popup is placed 1.5 units above the splash and 0.5 units toward
                            // negative z, with no rotation. It is created without a parent, so it
                            // outlives the two objects destroyed below.
                            pointShow = Instantiate(pointObject, new Vector3(this.transform.position.x, this.transform.position.y + 1.5f, this.transform.position.z - 0.5f), Quaternion.identity);
                            // pointVal repeats the amount just added to the total, so the popup
                            // shows exactly what was credited.
                            pointShow.GetComponent<PointScript>().pointVal = WackConstants.shark_blue_value;
                        }
                        else if (parentObject.GetComponent<SharkChangerScript>().sharkNum == 1)// Points to shark\darkPink
                        {
                            WaterGunScript.points += WackConstants.shark_dark_pink_value;
                            pointShow = Instantiate(pointObject, new Vector3(this.transform.position.x, this.transform.position.y + 1.5f, this.transform.position.z - 0.5f), Quaternion.identity);
                            pointShow.GetComponent<PointScript>().pointVal = WackConstants.shark_dark_pink_value;
                        }
                        else if (parentObject.GetComponent<SharkChangerScript>().sharkNum == 2)// Points to shark\gray
                        {
                            WaterGunScript.points += WackConstants.shark_gray_value;
                            pointShow = Instantiate(pointObject, new Vector3(this.transform.position.x, this.transform.position.y + 1.5f, this.transform.position.z - 0.5f), Quaternion.identity);
                            pointShow.GetComponent<PointScript>().pointVal = WackConstants.shark_gray_value;
                        }
                        else if (parentObject.GetComponent<SharkChangerScript>().sharkNum == 3)// Points to shark\green
                        {
                            WaterGunScript.points += WackConstants.shark_green_value;
                            pointShow = Instantiate(pointObject, new Vector3(this.transform.position.x, this.transform.position.y + 1.5f, this.transform.position.z - 0.5f), Quaternion.identity);
                            pointShow.GetComponent<PointScript>().pointVal = WackConstants.shark_green_value;
                        }
                        else if (parentObject.GetComponent<SharkChangerScript>().sharkNum == 4)// Points to shark\orange
                        {
                            WaterGunScript.points += WackConstants.shark_orange_value;
                            pointShow = Instantiate(pointObject, new Vector3(this.transform.position.x, this.transform.position.y + 1.5f, this.transform.position.z - 0.5f), Quaternion.identity);
                            pointShow.GetComponent<PointScript>().pointVal = WackConstants.shark_orange_value;
                        }
                        else if (parentObject.GetComponent<SharkChangerScript>().sharkNum == 5)// Points to shark\purple shark
                        {
                            WaterGunScript.points += WackConstants.shark_purple_value;
                            pointShow = Instantiate(pointObject, new Vector3(this.transform.position.x, this.transform.position.y + 1.5f, this.transform.position.z - 0.5f), Quaternion.identity);
                            pointShow.GetComponent<PointScript>().pointVal = WackConstants.shark_purple_value;
                        }
                        else if (parentObject.GetComponent<SharkChangerScript>().sharkNum == 6)// Points to shark\yellow
                        {
                            WaterGunScript.points += WackConstants.shark_yellow_value;
                            pointShow = Instantiate(pointObject, new Vector3(this.transform.position.x, this.transform.position.y + 1.5f, this.transform.position.z - 0.5f), Quaternion.identity);
                            pointShow.GetComponent<PointScript>().pointVal = WackConstants.shark_yellow_value;
                        }
                    }
                    else if (parentObject.transform.name.Contains("Seal"))
                    {
                        // sealNum values 0 to 7 map to eight seal constants: the first is
                        // seal_1_value and the rest use the seals_ prefix. Any other number awards
                        // nothing, and the parent must carry SealChangerScript.
                        if (parentObject.GetComponent<SealChangerScript>().sealNum == 0)
                        {
                            WaterGunScript.points += WackConstants.seal_1_value;
                            pointShow = Instantiate(pointObject, new Vector3(this.transform.position.x, this.transform.position.y + 1.5f, this.transform.position.z - 0.5f), Quaternion.identity);
                            pointShow.GetComponent<PointScript>().pointVal = WackConstants.seal_1_value;
                        }
                        else if (parentObject.GetComponent<SealChangerScript>().sealNum == 1)
                        {
                            WaterGunScript.points += WackConstants.seals_2_value;
                            pointShow = Instantiate(pointObject, new Vector3(this.transform.position.x, this.transform.position.y + 1.5f, this.transform.position.z - 0.5f), Quaternion.identity);
                            pointShow.GetComponent<PointScript>().pointVal = WackConstants.seals_2_value;
                        }
                        else if (parentObject.GetComponent<SealChangerScript>().sealNum == 2)
                        {
                            WaterGunScript.points += WackConstants.seals_3_value;
                            pointShow = Instantiate(pointObject, new Vector3(this.transform.position.x, this.transform.position.y + 1.5f, this.transform.position.z - 0.5f), Quaternion.identity);
                            pointShow.GetComponent<PointScript>().pointVal = WackConstants.seals_3_value;

                        }
                        else if (parentObject.GetComponent<SealChangerScript>().sealNum == 3)
                        {
                            WaterGunScript.points += WackConstants.seals_4_value;
                            pointShow = Instantiate(pointObject, new Vector3(this.transform.position.x, this.transform.position.y + 1.5f, this.transform.position.z - 0.5f), Quaternion.identity);
                            pointShow.GetComponent<PointScript>().pointVal = WackConstants.seals_4_value;
                        }
                        else if (parentObject.GetComponent<SealChangerScript>().sealNum == 4)
                        {
                            WaterGunScript.points += WackConstants.seals_5_value;
                            pointShow = Instantiate(pointObject, new Vector3(this.transform.position.x, this.transform.position.y + 1.5f, this.transform.position.z - 0.5f), Quaternion.identity);
                            pointShow.GetComponent<PointScript>().pointVal = WackConstants.seals_5_value;
                        }
                        else if (parentObject.GetComponent<SealChangerScript>().sealNum == 5)
                        {
                            WaterGunScript.points += WackConstants.seals_6_value;
                            pointShow = Instantiate(pointObject, new Vector3(this.transform.position.x, this.transform.position.y + 1.5f, this.transform.position.z - 0.5f), Quaternion.identity);
                            pointShow.GetComponent<PointScript>().pointVal = WackConstants.seals_6_value;
                        }
                        else if (parentObject.GetComponent<SealChangerScript>().sealNum == 6)
                        {
                            WaterGunScript.points += WackConstants.seals_7_value;
                            pointShow = Instantiate(pointObject, new Vector3(this.transform.position.x, this.transform.position.y + 1.5f, this.transform.position.z - 0.5f), Quaternion.identity);
                            pointShow.GetComponent<PointScript>().pointVal = WackConstants.seals_7_value;
                        }
                        else if (parentObject.GetComponent<SealChangerScript>().sealNum == 7)
                        {
                            WaterGunScript.points += WackConstants.seals_8_value;
                            pointShow = Instantiate(pointObject, new Vector3(this.transform.position.x, this.transform.position.y + 1.5f, this.transform.position.z - 0.5f), Quaternion.identity);
                            pointShow.GetComponent<PointScript>().pointVal = WackConstants.seals_8_value;
                        }
                    }
                    else if (parentObject.transform.name.Contains("Mermaid"))
                    {
                        // mermaidNum values 0 to 9 map to mermaid_1_value through
                        // mermaid_10_value, one below the constant's number; for example,
                        // mermaidNum 4 adds mermaid_5_value. The parent must carry
                        // MerMaidChangerScript.
                        if (parentObject.GetComponent<MerMaidChangerScript>().mermaidNum == 0)
                        {
                            WaterGunScript.points += WackConstants.mermaid_1_value;
                            pointShow = Instantiate(pointObject, new Vector3(this.transform.position.x, this.transform.position.y + 1.5f, this.transform.position.z - 0.5f), Quaternion.identity);
                            pointShow.GetComponent<PointScript>().pointVal = WackConstants.mermaid_1_value;
                        }
                        else if (parentObject.GetComponent<MerMaidChangerScript>().mermaidNum == 1)
                        {
                            WaterGunScript.points += WackConstants.mermaid_2_value;
                            pointShow = Instantiate(pointObject, new Vector3(this.transform.position.x, this.transform.position.y + 1.5f, this.transform.position.z - 0.5f), Quaternion.identity);
                            pointShow.GetComponent<PointScript>().pointVal = WackConstants.mermaid_2_value;
                        }
                        else if (parentObject.GetComponent<MerMaidChangerScript>().mermaidNum == 2)
                        {
                            WaterGunScript.points += WackConstants.mermaid_3_value;
                            pointShow = Instantiate(pointObject, new Vector3(this.transform.position.x, this.transform.position.y + 1.5f, this.transform.position.z - 0.5f), Quaternion.identity);
                            pointShow.GetComponent<PointScript>().pointVal = WackConstants.mermaid_3_value;
                        }
                        else if (parentObject.GetComponent<MerMaidChangerScript>().mermaidNum == 3)
                        {
                            WaterGunScript.points += WackConstants.mermaid_4_value;
                            pointShow = Instantiate(pointObject, new Vector3(this.transform.position.x, this.transform.position.y + 1.5f, this.transform.position.z - 0.5f), Quaternion.identity);
                            pointShow.GetComponent<PointScript>().pointVal = WackConstants.mermaid_4_value;
                        }
                        else if (parentObject.GetComponent<MerMaidChangerScript>().mermaidNum == 4)
                        {
                            WaterGunScript.points += WackConstants.mermaid_5_value;
                            pointShow = Instantiate(pointObject, new Vector3(this.transform.position.x, this.transform.position.y + 1.5f, this.transform.position.z - 0.5f), Quaternion.identity);
                            pointShow.GetComponent<PointScript>().pointVal = WackConstants.mermaid_5_value;
                        }
                        else if (parentObject.GetComponent<MerMaidChangerScript>().mermaidNum == 5)
                        {
                            WaterGunScript.points += WackConstants.mermaid_6_value;
                            pointShow = Instantiate(pointObject, new Vector3(this.transform.position.x, this.transform.position.y + 1.5f, this.transform.position.z - 0.5f), Quaternion.identity);
                            pointShow.GetComponent<PointScript>().pointVal = WackConstants.mermaid_6_value;
                        }
                        else if (parentObject.GetComponent<MerMaidChangerScript>().mermaidNum == 6)
                        {
                            WaterGunScript.points += WackConstants.mermaid_7_value;
                            pointShow = Instantiate(pointObject, new Vector3(this.transform.position.x, this.transform.position.y + 1.5f, this.transform.position.z - 0.5f), Quaternion.identity);
                            pointShow.GetComponent<PointScript>().pointVal = WackConstants.mermaid_7_value;
                        }
                        else if (parentObject.GetComponent<MerMaidChangerScript>().mermaidNum == 7)
                        {
                            WaterGunScript.points += WackConstants.mermaid_8_value;
                            pointShow = Instantiate(pointObject, new Vector3(this.transform.position.x, this.transform.position.y + 1.5f, this.transform.position.z - 0.5f), Quaternion.identity);
                            pointShow.GetComponent<PointScript>().pointVal = WackConstants.mermaid_8_value;
                        }
                        else if (parentObject.GetComponent<MerMaidChangerScript>().mermaidNum == 8)
                        {
                            WaterGunScript.points += WackConstants.mermaid_9_value;
                            pointShow = Instantiate(pointObject, new Vector3(this.transform.position.x, this.transform.position.y + 1.5f, this.transform.position.z - 0.5f), Quaternion.identity);
                            pointShow.GetComponent<PointScript>().pointVal = WackConstants.mermaid_9_value;
                        }
                        else if (parentObject.GetComponent<MerMaidChangerScript>().mermaidNum == 9)
                        {
                            WaterGunScript.points += WackConstants.mermaid_10_value;
                            pointShow = Instantiate(pointObject, new Vector3(this.transform.position.x, this.transform.position.y + 1.5f, this.transform.position.z - 0.5f), Quaternion.identity);
                            pointShow.GetComponent<PointScript>().pointVal = WackConstants.mermaid_10_value;
                        }
                    }
                    // Reached on every scoring pass, including when no creature number matched, so
                    // the printed total may be unchanged.
                    print("Total Points: " + WaterGunScript.points);
                    // Unity's Destroy takes effect only after the current update loop, so the next
                    // line still runs in this call.
                    Destroy(parentObject);
                    // Removing the splash ends its animation and hold counting; the spawned popup
                    // is a separate object and is not affected.
                    Destroy(this.gameObject);
                }
            }
            
        }
    }
}
