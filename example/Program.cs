// Does the engine's part so a person can play each screen: builds the scene as the editor would,
// runs the stand-in's frame loop and reads commands from standard input. Usage:
//   dotnet run --project example -- eggs|egg-levels|rabbits|rabbit-levels|catch-me|sharks
// Commands, one a line: click X Y | touch X Y began|moved|ended | key NAME | step N |
// call OBJECT METHOD [INT] | look | quit   (screen pixels from the bottom-left of 1280 x 720).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;

static class Program
{
	/// <summary>The status line of the scene on show; each scene builder sets it.</summary>
	public static Func<string> Status = () => "";

	static readonly Dictionary<string, string> screens = new Dictionary<string, string> {
		{ "eggs", "Level1to3Scene" }, { "egg-levels", "LevelSelectScene" },
		{ "rabbits", "MaximoLevel1Scene" }, { "rabbit-levels", "MaximoLevelSelectScene" }, { "catch-me", "MaximoLevel10Scene" },
		{ "sharks", "WackLevelScene" } };
	static readonly Dictionary<string, string> sceneOfIndex = new Dictionary<string, string>();
	static HashSet<GameObject> known = new HashSet<GameObject>(ReferenceEqualityComparer.Instance);
	static int seenScenes, seenSounds, seenLogs, seenUrls;
	static bool seenQuit;
	static readonly List<(string t, string text)> events = new List<(string, string)>();

	static int Main(string[] args)
	{
		CultureInfo.DefaultThreadCurrentCulture = CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
		if (args.Length != 1 || !screens.TryGetValue(args[0], out string first))
		{
			Console.Error.WriteLine("usage: dotnet run --project example -- " + string.Join("|", screens.Keys));
			return 2;
		}
		Host.Reset(1280, 720);
		UnityEngine.Random.InitState(1);
		EggScreens.Register();
		RabbitScreens.Register();
		SharkScreens.Register();
		if (args[0] == "catch-me") MexicanShootScript.level = 10;
		Host.LoadScene(first);
		known = new HashSet<GameObject>(Host.Objects, ReferenceEqualityComparer.Instance);
		Console.WriteLine($"scene {first}: {known.Count} objects");

		string line;
		while ((line = Console.ReadLine()) != null)
		{
			string[] w = line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
			if (w.Length == 0 || w[0].StartsWith("#")) continue;
			if (Console.IsInputRedirected) Console.WriteLine("> " + line.Trim());
			try
			{
				switch (w[0])
				{
					case "click": Input.Click(F(w[1]), F(w[2])); Run(1); break;
					case "touch": Input.Touch(F(w[1]), F(w[2]), Enum.Parse<TouchPhase>(w[3], true)); Run(1); break;
					case "key": Input.PressKey(Enum.Parse<KeyCode>(w[1], true)); Run(1); break;
					case "step": Run(int.Parse(w[1])); break;
					case "call": if (!Call(w)) continue; Run(1); break;
					case "look": Look(); break;
					case "quit": return 0;
					default: Console.WriteLine("  ? commands: click X Y, touch X Y PHASE, key NAME, step N, call OBJECT METHOD [INT], look, quit"); continue;
				}
			}
			catch (TargetInvocationException e)
			{
				Console.WriteLine($"  ! a script threw {e.InnerException.GetType().Name}: {e.InnerException.Message}");
			}
			catch (Exception e) when (e is IndexOutOfRangeException || e is FormatException || e is ArgumentException)
			{
				Console.WriteLine("  ? " + (e is IndexOutOfRangeException ? "missing argument" : e.Message));
				continue;
			}
			Console.WriteLine("= " + Status());
		}
		return 0;
	}

	static float F(string s) => float.Parse(s, CultureInfo.InvariantCulture);

	/// <summary>What a UI button's OnClick does: calls the method on the object's scripts.</summary>
	static bool Call(string[] w)
	{
		GameObject go = Host.Objects.FirstOrDefault(o => o.name == w[1]);
		if (go == null) { Console.WriteLine("  ? no object " + w[1]); return false; }
		if (w.Length > 3) Host.SendMessage(go, w[2], int.Parse(w[3]));
		else Host.SendMessage(go, w[2]);
		return true;
	}

	/// <summary>Runs frames and prints what happened, repeats folded into one line.</summary>
	static void Run(int frames)
	{
		try
		{
			for (int i = 0; i < frames; i++)
			{
				Host.Step(1);
				Collect();
			}
		}
		finally { Print(); }
	}

	static void Print()
	{
		for (int i = 0; i < events.Count;)
		{
			int n = 1;
			while (i + n < events.Count && events[i + n].text == events[i].text) n++;
			Console.WriteLine($"  {events[i].t} {events[i].text}" + (n > 1 ? $"  (x{n})" : ""));
			i += n;
		}
		events.Clear();
	}

	static void Collect()
	{
		string t = Time.time.ToString("0.00") + "s";
		bool built = false;
		for (; seenScenes < Host.ScenesLoaded.Count; seenScenes++)
		{
			string s = Host.ScenesLoaded[seenScenes];
			string name = sceneOfIndex.TryGetValue(s, out var n) ? n : s;
			bool here = sceneOfIndex.ContainsValue(name);
			built |= here;
			events.Add((t, $"load {s}" + (here ? "" : " (no such scene in this example)")));
		}
		var list = Host.Objects.ToList();
		var now = new HashSet<GameObject>(list, ReferenceEqualityComparer.Instance);
		if (built)
			events.Add((t, $"scene {Application.loadedLevelName}: {now.Count} objects"));
		else
		{
			foreach (var go in known.Where(o => !now.Contains(o))) events.Add((t, $"gone {go.name}"));
			foreach (var go in list.Where(o => !known.Contains(o))) events.Add((t, $"made {go.name}{Where(go)}"));
		}
		known = now;
		for (; seenSounds < Host.Played.Count; seenSounds++) events.Add((t, $"sound {Host.Played[seenSounds]}"));
		for (; seenLogs < Host.Log.Count; seenLogs++) events.Add((t, $"log {Host.Log[seenLogs]}"));
		for (; seenUrls < Host.OpenedUrls.Count; seenUrls++) events.Add((t, $"open {Host.OpenedUrls[seenUrls]}"));
		if (Host.QuitRequested && !seenQuit) { seenQuit = true; events.Add((t, "quit requested")); }
	}

	/// <summary>The object's place on screen in pixels from the bottom-left, when a camera shows it.</summary>
	static string Where(GameObject go)
	{
		if (go.GetComponent<GUITexture>() is GUITexture g) return $" inset {g.pixelInset.x:0},{g.pixelInset.y:0}";
		Camera cam = Camera.main;
		if (cam == null) return "";
		Vector3 p = cam.WorldToScreenPoint(go.transform.position);
		return $" at {p.x:0},{p.y:0}";
	}

	/// <summary>Lists what can be clicked: objects with a collider and this frame's GUI draws.</summary>
	static void Look()
	{
		foreach (var go in Host.Objects.Where(o => o.activeInHierarchy && o.GetComponent<Collider>() != null))
			Console.WriteLine($"  object {go.name} tag {go.tag}{Where(go)}");
		foreach (var (r, tex) in Host.Drawn)
			Console.WriteLine($"  gui {tex ?? "(button)"} x {r.x:0}..{r.x + r.width:0} y {Screen.height - r.y - r.height:0}..{Screen.height - r.y:0}");
	}

	// ---- What the editor does: objects, components, fields, placeholder art and clips. ----

	public static void Scene(string name, int index, Action build)
	{
		sceneOfIndex[index.ToString()] = name;
		Host.RegisterScene(name, index, build);
	}

	public static GameObject Obj(string name, float x = 0, float y = 0, float z = 0, string tag = "Untagged", Transform parent = null)
	{
		var go = new GameObject(name) { tag = tag };
		go.transform.position = new Vector3(x, y, z);
		if (parent != null) go.transform.SetParent(parent);
		return go;
	}

	/// <summary>A main camera looking along +z, orthographic size 5 (10 world units high).</summary>
	public static Camera MainCamera(float z = -10) => Obj("Main Camera", 0, 0, z, "MainCamera").AddComponent<Camera>();

	public static Collider Box(GameObject go, float w, float h, float d = 1, bool trigger = false)
	{
		var c = go.AddComponent<Collider>();
		c.size = new Vector3(w, h, d);
		c.isTrigger = trigger;
		return c;
	}

	public static Rigidbody Body(GameObject go, bool gravity)
	{
		var rb = go.AddComponent<Rigidbody>();
		rb.useGravity = gravity;
		return rb;
	}

	public static Texture2D Tex(string name, int w = 100, int h = 100) => new Texture2D(w, h) { name = name };
	public static Texture2D[] Frames(string name, int count) => Enumerable.Range(1, count).Select(i => Tex(name + i)).ToArray();

	/// <summary>
	/// Gives every unset public AudioClip and Texture2D field of a script a blank placeholder named
	/// after the field, as the editor's drag-and-drop of the art would.
	/// </summary>
	public static T Fill<T>(T script, int w = 100, int h = 100) where T : Component
	{
		foreach (FieldInfo f in script.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
		{
			if (f.GetValue(script) != null) continue;
			if (f.FieldType == typeof(AudioClip)) f.SetValue(script, new AudioClip(f.Name));
			else if (f.FieldType == typeof(Texture2D)) f.SetValue(script, Tex(f.Name, w, h));
		}
		return script;
	}

	/// <summary>A script on an object with its own AudioSource, its clips filled in.</summary>
	public static T Sounding<T>(string name) where T : MonoBehaviour
	{
		var go = Obj(name);
		go.AddComponent<AudioSource>();
		return Fill(go.AddComponent<T>());
	}
}
