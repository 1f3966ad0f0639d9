/*
 * Full-screen image effect that sways the picture: each frame advances a phase by speed times
 * deltaTime and passes sin(phase) times power, between -40 and 40 by default, as the distortion
 * angle.
 */
using UnityEngine;



[AddComponentMenu("Image Effects/Drunk Effect")]
[ExecuteInEditMode]

public class DrunkEffect : ImageEffectBase {
	
	float angle;
	float angleRun;
	public Vector2 radius = new Vector2(1.0f, 1.0f);
	public float power = 40.0f;
	public float speed = 1.0f;
	public Vector2 center = new Vector2(0.5f,0.5f);
	
	void OnRenderImage (RenderTexture source, RenderTexture destination) {	
		angleRun += speed * Time.deltaTime;
		angle  = Mathf.Sin(angleRun) * power;
		
		ImageEffects.RenderDistortion(material, source, destination, angle, center, radius);
	}
}
