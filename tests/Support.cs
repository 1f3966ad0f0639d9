using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Builds scene objects from code, as the editor would, for the tests.</summary>
static class Make
{
	/// <summary>A fresh scene: no objects, no saves, clock at 0, 1280 x 720 screen.</summary>
	public static void NewScene(int width = 1280, int height = 720)
	{
		Host.Reset(width, height);
		PlayerPrefs.DeleteAll();
	}

	public static GameObject Object(string name, string tag = "Untagged", Vector3 position = default)
	{
		var go = new GameObject(name) { tag = tag };
		go.transform.position = position;
		return go;
	}

	public static Texture2D Texture(string name, int width = 100, int height = 100) => new Texture2D(width, height) { name = name };

	public static AudioClip Clip(string name) => new AudioClip(name);

	/// <summary>A main camera at z = -10 looking along +z.</summary>
	public static Camera Camera()
	{
		var cam = Object("Main Camera", "MainCamera", new Vector3(0, 0, -10)).AddComponent<Camera>();
		return cam;
	}
}
