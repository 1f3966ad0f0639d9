/*
 * Turns a left click into a shot: Update only records the click, and FixedUpdate consumes it by
 * casting a ray from the main camera through the mouse position. When the ray hits an object
 * tagged shark, seal or mermaid whose mover script still has isSplashed false, the gun tilts
 * toward it, a splash prefab picked by WeaponPopup.ammoNum is spawned on the target and linked to
 * it, the target is marked splashed, and one WackSoundManager flag for that ammo is raised. A
 * separate counter in FixedUpdate later returns the gun to zero tilt and sets
 * GunAnimation.playGunAnim back to true.
 */
using UnityEngine;

public class WaterGunScript : MonoBehaviour 
{
	/// <summary>
	/// Used only as the start point of the debug line drawn to each hit.
	/// </summary>
	public Transform character;
	public GameObject waterSplash;
	
	/// <summary>
	/// Splash prefabs per target kind, indexed by WeaponPopup.ammoNum; each array needs an entry
	/// for every index the popup can set, 0 through 6, or the lookup throws.
	/// </summary>
	public GameObject[] sharkSplahes;
	public GameObject[] sealSplashes;
	public GameObject[] mermaidSplashes;

    /// <summary>
    /// World-space point from the mouse, refreshed on each consumed click; only its x offset from
    /// the gun decides the tilt.
    /// </summary>
    private Vector3 mouse_pos;
    private Vector3 object_pos;
    private float angle;

    /// <summary>
    /// Counts physics steps while the gun is tilted or zeroRotation is set, and goes back to 0 only
    /// when it reaches 50; at Unity's default fixed step of 0.02 s that is one second.
    /// </summary>
    private int angleTimer;
    public float turnSpeed;
    /// <summary>
    /// Set when a shot leaves the gun at zero tilt, so the reset timer still runs and re-enables
    /// the gun animation even though eulerAngles.z is already 0.
    /// </summary>
    private bool zeroRotation;
    /// <summary>
    /// A click seen in Update, taken by the next physics step; none is kept while time is stopped.
    /// </summary>
    private bool clicked;

    /// <summary>
    /// Shared static score; Start sets it to zero, so each new instance clears the value for every
    /// reader.
    /// </summary>
    public static int points;

    void Start () 
	{
        zeroRotation = false;
		points = 0;
	}

    void Update ()
    {
        // GetMouseButtonDown is true only for the frame of the press, which can fall between
        // physics steps, so the press is caught here rather than in FixedUpdate.
        if (Input.GetMouseButtonDown(0) && Time.timeScale > 0)
        {
            clicked = true;
        }
    }

    void FixedUpdate () 
	{
	
        // angleTimer is not cleared when a new shot tilts the gun, so a second shot 30 steps after
        // the first is reset after 20 more steps; the reset also runs before any new shot in the
        // same step.
        if (transform.eulerAngles.z != 0 || zeroRotation)
        {
            angleTimer++;

            if (angleTimer == 50)
            {
                angleTimer = 0;
                transform.rotation = Quaternion.Euler(new Vector3(0, 0, 0));
				GunAnimation.playGunAnim = true;
                angle = 0;
                zeroRotation = false;
            }
        }

        if (clicked)
        {
            // Clearing the flag first means several clicks between two physics steps fire only one
            // shot.
            clicked = false;
            // The ray uses the raw screen position, while mouse_pos is a separate world conversion
            // used only for the tilt direction.
            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            mouse_pos = Input.mousePosition;
            mouse_pos = Camera.main.ScreenToWorldPoint(mouse_pos);

            RaycastHit hit;
            // Infinite length, so the nearest collider along the ray is hit however far away; when
            // nothing is hit the click is spent with no effect.
            if (Physics.Raycast(ray, out hit, Mathf.Infinity))
            {
				Debug.DrawLine(character.position, hit.point);
                print("Gun Shoots " + hit.transform.tag);

                // The shark object must carry SharkMoveScript, since the component is read without
                // a null check; the three tag blocks are separate ifs, but one hit has one tag, so
                // at most one of them runs.
                if (hit.transform.tag == "shark" && hit.transform.gameObject.GetComponent<SharkMoveScript>().isSplashed == false)
                {
                    // Only the horizontal offset matters: y is zeroed and the branches test x
                    // alone.
                    Vector3 direction = mouse_pos - transform.position;
                    direction.y = 0;

                    // Shark tilt bands: x ≤ -10 gives 45°, -10 < x ≤ -5 gives 25°, 5 ≤ x < 10
                    // gives -25°, x ≥ 10 gives -45°, and anything strictly between -5 and 5 stays
                    // at 0°; for example x = -7 tilts 25°.
                    if (direction.x <= -10f)
                    {
                        transform.rotation = Quaternion.Euler(new Vector3(0, 0, 45f));
						GunAnimation.playGunAnim = false;
                    }
                    else if (direction.x > -10f && direction.x <= -5f)
                    {
						transform.rotation = Quaternion.Euler(new Vector3(0, 0, 25f));
						GunAnimation.playGunAnim = false;
                    }
                    else if (direction.x >= 5f && direction.x < 10f)
                    {
						transform.rotation = Quaternion.Euler(new Vector3(0, 0, -25f));
						GunAnimation.playGunAnim = false;
                    }
                    else if (direction.x >= 10f)
                    {
                        transform.rotation = Quaternion.Euler(new Vector3(0, 0, -45f));
						GunAnimation.playGunAnim = false;
                    }
                    else
                    {
                        transform.rotation = Quaternion.Euler(new Vector3(0, 0, 0));
						GunAnimation.playGunAnim = false;
                        zeroRotation = true;
                    }

                    // The splash starts at a fixed offset from the shark's position with rotation
                    // (90, 180, 0); the distance flags below may then shrink and move it. With
                    // ammoNum 3 this spawns sharkSplahes[3].
                    GameObject waterSplashObject = Instantiate(sharkSplahes[WeaponPopup.ammoNum], new Vector3(hit.transform.gameObject.transform.position.x - 0.95f, hit.transform.gameObject.transform.position.y + 1.95f, hit.transform.gameObject.transform.position.z - 0.5f), Quaternion.Euler(90f, 180f, 0));

                    // isFar is tested before isMid, so a shark flagged both gets the far scale 0.3
                    // and position; with neither flag the prefab keeps its own scale and the first
                    // offset.
                    if (hit.transform.gameObject.GetComponent<SharkMoveScript>().isFar == true)
                    {
                        waterSplashObject.transform.localScale = new Vector3(0.3f, 0.3f, 0.3f);
                        waterSplashObject.transform.position = new Vector3(hit.transform.gameObject.transform.position.x - 0.75f, hit.transform.gameObject.transform.position.y + 1.3f, hit.transform.gameObject.transform.position.z - 0.5f);
                    }
                    else if (hit.transform.gameObject.GetComponent<SharkMoveScript>().isMid == true)
                    {
                        waterSplashObject.transform.localScale = new Vector3(0.4f, 0.4f, 0.4f);
                        waterSplashObject.transform.position = new Vector3(hit.transform.gameObject.transform.position.x - 0.95f, hit.transform.gameObject.transform.position.y + 1.45f, hit.transform.gameObject.transform.position.z - 0.5f);
                    }

                    // Marking the shark stops later clicks from splashing it again while the flag
                    // stays true.
                    hit.transform.gameObject.GetComponent<SharkMoveScript>().isSplashed = true;

                    // Links the splash to the shark it landed on through
                    // WaterSplashSprite.parentObject.
                    waterSplashObject.GetComponent<WaterSplashSprite>().parentObject = hit.transform.gameObject;

                    // Each ammo index 0 to 6 raises its own WackSoundManager flag; any other value
                    // raises none.
                    if (WeaponPopup.ammoNum == 0)
                    {
                        WackSoundManager.isApplePieSound = true;
                    }
                    else if (WeaponPopup.ammoNum == 1)
                    {
                        WackSoundManager.isPuddingSound = true;
                    }
                    else if (WeaponPopup.ammoNum == 2)
                    {
                        WackSoundManager.isIceCreamSound = true;
                    }
                    else if (WeaponPopup.ammoNum == 3)
                    {
                        WackSoundManager.isMilkSound = true;
                    }
                    else if (WeaponPopup.ammoNum == 4)
                    {
                        WackSoundManager.isMudSound = true;
                    }
                    else if (WeaponPopup.ammoNum == 5)
                    {
                        WackSoundManager.isTomatoSound = true;
                    }
                    else if (WeaponPopup.ammoNum == 6)
                    {
                        WackSoundManager.isWaterSound = true;
                    }
                }

                // Same gate as the shark block, so seal-tagged objects must carry SealMoveScript.
                if (hit.transform.tag == "seal" && hit.transform.gameObject.GetComponent<SealMoveScript>().isSplashed == false)
                {
                    Vector3 direction = mouse_pos - transform.position;
                    direction.y = 0;

                    // Seals use two bands at ±5: x ≤ -5 tilts 45°, x ≥ 5 tilts -45°, and anything
                    // between stays at 0° with zeroRotation set.
                    if (direction.x <= -5f)
                    {
						transform.rotation = Quaternion.Euler(new Vector3(0, 0, 45f));
						GunAnimation.playGunAnim = false;
                    }
                    else if (direction.x >= 5f)
                    {
						transform.rotation = Quaternion.Euler(new Vector3(0, 0, -45f));
						GunAnimation.playGunAnim = false;
                    }
                    else
                    {
						transform.rotation = Quaternion.Euler(new Vector3(0, 0, 0));
						GunAnimation.playGunAnim = false;
                        zeroRotation = true;
                    }

					// Seal splashes sit slightly left of and below the seal; the distance flags
					// change only their scale, never their position.
					GameObject waterSplashSeal = Instantiate(sealSplashes[WeaponPopup.ammoNum], new Vector3(hit.transform.gameObject.transform.position.x - 0.11f, hit.transform.gameObject.transform.position.y - 0.1f, hit.transform.gameObject.transform.position.z - 0.5f), Quaternion.Euler(90f,180f,0));

                    // Far is checked first here too: 0.3 for far, 0.38 for mid, the prefab's own
                    // scale otherwise.
                    if (hit.transform.gameObject.GetComponent<SealMoveScript>().isFar == true)
                    {
                        waterSplashSeal.transform.localScale = new Vector3(0.3f, 0.3f, 0.3f);
                    }
                    else if (hit.transform.gameObject.GetComponent<SealMoveScript>().isMid == true)
                    {
                        waterSplashSeal.transform.localScale = new Vector3(0.38f, 0.38f, 0.38f);
                    }

                    hit.transform.gameObject.GetComponent<SealMoveScript>().isSplashed = true;

					waterSplashSeal.GetComponent<WaterSplashSprite>().parentObject = hit.transform.gameObject;

                    if (WeaponPopup.ammoNum == 0)
                    {
                        WackSoundManager.isApplePieSound = true;
                    }
                    else if (WeaponPopup.ammoNum == 1)
                    {
                        WackSoundManager.isPuddingSound = true;
                    }
                    else if (WeaponPopup.ammoNum == 2)
                    {
                        WackSoundManager.isIceCreamSound = true;
                    }
                    else if (WeaponPopup.ammoNum == 3)
                    {
                        WackSoundManager.isMilkSound = true;
                    }
                    else if (WeaponPopup.ammoNum == 4)
                    {
                        WackSoundManager.isMudSound = true;
                    }
                    else if (WeaponPopup.ammoNum == 5)
                    {
                        WackSoundManager.isTomatoSound = true;
                    }
                    else if (WeaponPopup.ammoNum == 6)
                    {
                        WackSoundManager.isWaterSound = true;
                    }
                }

                // Same gate again, requiring MermaidMoveScript on mermaid-tagged objects.
                if (hit.transform.tag == "mermaid" && hit.transform.gameObject.GetComponent<MermaidMoveScript>().isSplashed == false)
                {
                    Vector3 direction = mouse_pos - transform.position;
                    direction.y = 0;

                    if (direction.x <= -5f)
                    {
                        transform.rotation = Quaternion.Euler(new Vector3(0, 0, 45f));
						GunAnimation.playGunAnim = false;
                    }
                    else if (direction.x >= 5f)
                    {
                        transform.rotation = Quaternion.Euler(new Vector3(0, 0, -45f));
						GunAnimation.playGunAnim = false;
                    }
                    else
                    {
						transform.rotation = Quaternion.Euler(new Vector3(0, 0, 0));
						GunAnimation.playGunAnim = false;
                        zeroRotation = true;
                    }

                    // Mermaid splashes start to the right of the target (+1.15 in x), where shark
                    // splashes start to the left.
                    GameObject waterSplashObject = Instantiate(mermaidSplashes[WeaponPopup.ammoNum], new Vector3(hit.transform.gameObject.transform.position.x + 1.15f, hit.transform.gameObject.transform.position.y + 1.9f, hit.transform.gameObject.transform.position.z - 0.5f), Quaternion.Euler(90f, 180f, 0));

                    // The far and mid checks are separate ifs, so a mermaid flagged both ends with
                    // the mid scale and position, which are written last.
                    if (hit.transform.gameObject.GetComponent<MermaidMoveScript>().isFar == true)
                    {
                        // The far scale is narrower in x (0.2) than in y and z (0.23).
                        waterSplashObject.transform.localScale = new Vector3(0.2f, 0.23f, 0.23f);
                        waterSplashObject.transform.position = new Vector3(hit.transform.gameObject.transform.position.x + 0.75f, hit.transform.gameObject.transform.position.y + 1.35f, hit.transform.gameObject.transform.position.z - 0.5f);
                    }

                    if (hit.transform.gameObject.GetComponent<MermaidMoveScript>().isMid == true)
                    {
                        waterSplashObject.transform.localScale = new Vector3(0.35f, 0.35f, 0.35f);
                        waterSplashObject.transform.position = new Vector3(hit.transform.gameObject.transform.position.x + 0.95f, hit.transform.gameObject.transform.position.y + 1.35f, hit.transform.gameObject.transform.position.z - 0.5f);
                    }

                    hit.transform.gameObject.GetComponent<MermaidMoveScript>().isSplashed = true;

                    waterSplashObject.GetComponent<WaterSplashSprite>().parentObject = hit.transform.gameObject;

                    if (WeaponPopup.ammoNum == 0)
                    {
                        WackSoundManager.isApplePieSound = true;
                    }
                    else if (WeaponPopup.ammoNum == 1)
                    {
                        WackSoundManager.isPuddingSound = true;
                    }
                    else if (WeaponPopup.ammoNum == 2)
                    {
                        WackSoundManager.isIceCreamSound = true;
                    }
                    else if (WeaponPopup.ammoNum == 3)
                    {
                        WackSoundManager.isMilkSound = true;
                    }
                    else if (WeaponPopup.ammoNum == 4)
                    {
                        WackSoundManager.isMudSound = true;
                    }
                    else if (WeaponPopup.ammoNum == 5)
                    {
                        WackSoundManager.isTomatoSound = true;
                    }
                    else if (WeaponPopup.ammoNum == 6)
                    {
                        WackSoundManager.isWaterSound = true;
                    }
                }
            }
        }
	}
}
