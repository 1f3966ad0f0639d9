/*
 * Same frame-counted lifetime as the other splat script, but the GameObject is destroyed on the
 * 28th Update.
 */
using UnityEngine;

public class WaterSplatSealScript : MonoBehaviour 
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
		if (splatTimer == 28)
		{
			splatTimer = 0;
			Destroy(gameObject);
		}
	}
}
