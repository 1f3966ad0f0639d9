/*
 * Moves a rabbit along its local x axis each physics step, at a speed set by the level, only while
 * it is unsplashed and the round is not won, failed or paused. Any collision starts the
 * Rabbit2SpriteManager cycle, and on level 5 it also spawns a wetlandSplash.
 */
using UnityEngine;

public class Rabbit2MovementScript : MonoBehaviour {

	public GameObject wetlandSplash;

	// Use this for initialization
	void Start () 
	{
		
	}
	
	// Update is called once per physics step
	void FixedUpdate () 
	{
		if (!gameObject.GetComponent<Rabbit2SpriteManager>().isSplashed && !MaximoTimerScript.levelUp && !MaximoTimerScript.levelFailed && !MaximoTimerScript.isPaused)
		{
			//move based on level
			if (MexicanShootScript.level == 1)
			{
				// The step is 0.012 units plus 0.001 for each level above 1, so level 4 moves
				// 0.015 units per step.
				transform.Translate(0.012f, 0, 0);
			}
			
			if (MexicanShootScript.level == 2)
			{
				transform.Translate(0.013f, 0, 0);
			}
			
			if (MexicanShootScript.level == 3)
			{
				transform.Translate(0.014f, 0, 0);
			}
			
			if (MexicanShootScript.level == 4)
			{
				transform.Translate(0.015f, 0, 0);
			}
			
			if (MexicanShootScript.level == 5)
			{
				transform.Translate(0.016f, 0, 0);
			}
			
			if (MexicanShootScript.level == 6)
			{
				transform.Translate(0.017f, 0, 0);
			}
			
			if (MexicanShootScript.level == 7)
			{
				transform.Translate(0.018f, 0, 0);
			}
			
			if (MexicanShootScript.level == 8)
			{
				transform.Translate(0.019f, 0, 0);
			}
			
			if (MexicanShootScript.level == 9)
			{
				transform.Translate(0.02f, 0, 0);
			}
		}
	}
	
	void OnCollisionEnter(Collision collision) 
	{
		Rabbit2SpriteManager.startAnimation = true;
	
		if (MexicanShootScript.level == 5)
		{
			// The splash takes the other object's x and y, a fixed z of -46, and a rotation of 90,
			// 180, 0.
			Instantiate(wetlandSplash, new Vector3(collision.transform.gameObject.transform.position.x, collision.transform.gameObject.transform.position.y , -46f), Quaternion.Euler(90, 180, 0));
		}
	}
}
