/*
 * Flip-book animation that swaps the renderer's texture to the next entry of frames every
 * frameTime seconds, wrapping to the first.
 */
using UnityEngine;

public class BirdSpriteScript : MonoBehaviour {

	public Texture2D[] frames;

	public float frameTime;
	/// <summary>
	/// Static, so every instance shares and advances one frame index.
	/// </summary>
	public static int currFrame;
	private float lastFrameTime;

	void Start () {
		lastFrameTime = Time.time;
	}

	private void FixedUpdate()
	{
		if(Time.time - lastFrameTime >= frameTime)
		{
			Debug.Log("ChangeFrame");
			currFrame = (currFrame + 1) % frames.Length;
			GetComponent<Renderer>().material.mainTexture = frames[currFrame];
			lastFrameTime = Time.time;
		}
	}
}
