using UnityEngine;

public class GunAnimation : MonoBehaviour
{
    /// <summary>
    /// Static, so one flag is shared by every instance; Start sets it true.
    /// </summary>
    public static bool playGunAnim = false;

    // Use this for initialization
    void Start ()
    {
        playGunAnim = true;
    }
	
	// Update is called once per frame
	void Update ()
    {
        if(playGunAnim == true)
        {
        }
        else if(playGunAnim == false)
        {
        }
    }
}
