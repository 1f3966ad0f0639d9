// Stand-in for Unity's audio, animation and rendering components: AudioSource records what it
// plays (Host.Played), Animation runs its states with game time, textures and materials are blank
// placeholders that keep their names and values.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class AudioClip : Object
	{
		public AudioClip(string name) { this.name = name; }
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool loop;
		public float volume = 1f;
		public bool isPlaying { get; private set; }

		public void Play()
		{
			// isPlaying stays true here until Stop, even for a clip that does not loop; in Unity
			// it turns false once such a clip has finished.
			isPlaying = clip != null;
			if (clip != null) Host.Played.Add(clip.name);
		}
		public void Stop() => isPlaying = false;
		public void PlayOneShot(AudioClip oneShot) { if (oneShot != null) Host.Played.Add(oneShot.name); }
	}

	public class AnimationClip : Object
	{
		public float length = 1f;
		public bool loop;
	}

	public class AnimationState
	{
		public float time;
		internal AnimationClip clip;
		internal bool playing;
	}

	public class Animation : Behaviour
	{
		readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();

		public void AddClip(AnimationClip clip, string newName) => states[newName] = new AnimationState { clip = clip };
		public AnimationState this[string name] => states.TryGetValue(name, out var s) ? s : null;
		public bool IsPlaying(string name) => this[name]?.playing == true;

		/// <summary>Fades to the clip and stops the others; a clip already playing goes on.</summary>
		public void CrossFade(string name)
		{
			if (this[name] is not AnimationState s) return;
			// The others stop at once here; Unity's CrossFade blends them out over a fade length
			// of 0.3 seconds by default.
			foreach (var other in states.Values.Where(o => o != s)) other.playing = false;
			if (!s.playing) { s.time = 0; s.playing = true; }
		}

		internal void Advance(float dt)
		{
			if (!enabled) return;
			foreach (var s in states.Values.Where(s => s.playing))
			{
				s.time += dt;
				if (!s.clip.loop && s.time >= s.clip.length) { s.playing = false; s.time = 0; }
			}
		}
	}

	public class Animator : Behaviour { }

	public class Texture : Object
	{
		public int width, height;
	}

	public class Texture2D : Texture
	{
		public Texture2D(int width, int height) { this.width = width; this.height = height; }
	}

	public class RenderTexture : Texture
	{
		public readonly Dictionary<string, object> content = new Dictionary<string, object>();
	}

	public class Material : Object
	{
		public Texture mainTexture;
		public readonly Dictionary<string, object> values = new Dictionary<string, object>();
		public Material() { }
		public Material(Material source) { name = source.name; mainTexture = source.mainTexture; values = new Dictionary<string, object>(source.values); }
		public void SetTextureOffset(string propertyName, Vector2 offset) => values[propertyName + "_Offset"] = offset;
		public void SetFloat(string propertyName, float value) => values[propertyName] = value;
		public void SetVector(string propertyName, Vector2 value) => values[propertyName] = value;
	}

	public class Renderer : Component
	{
		[SerializeField] Material sharedMaterial = new Material();
		bool ownMaterial;

		/// <summary>The renderer's own copy of its material, made on first use as in Unity.</summary>
		public Material material
		{
			get
			{
				if (!ownMaterial) { sharedMaterial = new Material(sharedMaterial); ownMaterial = true; }
				return sharedMaterial;
			}
			set { sharedMaterial = value; ownMaterial = true; }
		}
	}
}

namespace UnityEngine.UI
{
	public class Image : Behaviour
	{
		public float fillAmount = 1f;
	}

	public class Text : Behaviour
	{
		public string text = "";
	}
}
