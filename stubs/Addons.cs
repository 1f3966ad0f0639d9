// Stand-in for 2D Toolkit (tk2dSprite, tk2dSpriteAnimator, tk2dTextMesh) and the Standard Assets
// image effects (ImageEffectBase, ImageEffects.RenderDistortion): the called members only.
using UnityEngine;

public class tk2dSprite : MonoBehaviour
{
	public int spriteId;
	public void SetSprite(int newSpriteId) => spriteId = newSpriteId;
}

public class tk2dSpriteAnimator : MonoBehaviour { }

public class tk2dTextMesh : MonoBehaviour
{
	public string text = "";
}

public class ImageEffectBase : MonoBehaviour
{
	Material effectMaterial;
	protected Material material => effectMaterial ??= new Material();
}

public static class ImageEffects
{
	/// <summary>Sets the distortion on the material and copies the source image to the destination.</summary>
	public static void RenderDistortion(Material material, RenderTexture source, RenderTexture destination, float angle, Vector2 center, Vector2 radius)
	{
		material.SetFloat("_Angle", angle);
		material.SetVector("_CenterRadius", center);
		material.SetVector("_Radius", radius);
		destination.content.Clear();
		foreach (var pair in source.content) destination.content[pair.Key] = pair.Value;
		destination.content["distortion"] = material;
	}
}
