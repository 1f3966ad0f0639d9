/*
 * Destroys its GameObject on the 50th Update, so the splash lasts 50 rendered frames, a time that
 * changes with frame rate.
 */
using UnityEngine;

public class WaterSplatScript : MonoBehaviour 
{
    private tk2dSpriteAnimator waterSplashSprite;
    private int splatTimer;

    void Start () 
	{
        waterSplashSprite = GetComponent<tk2dSpriteAnimator>();
        splatTimer = 0;
	}
	

	void Update () 
	{
        splatTimer++;
        if (splatTimer == 50)
        {
            splatTimer = 0;
            Destroy(gameObject);
        }
	}
}
