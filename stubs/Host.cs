// Stand-in for the Unity engine's player loop: the host's handle on the stand-in. It keeps the
// scene's objects, runs frames (Awake/Start, FixedUpdate with a physics step, Update, invokes,
// coroutines, animation, OnRenderImage, OnGUI, deferred destroys, scene loads) and records what
// the game did (sounds, scenes, logs, draws) for the host to read.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Host
	{
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<(Object obj, float time)> destroyQueue = new List<(Object, float)>();
		internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
		static readonly Dictionary<string, Action> builders = new Dictionary<string, Action>();
		static readonly Dictionary<int, string> sceneNames = new Dictionary<int, string>();
		internal static string pendingScene;
		internal static readonly List<AsyncOperation> pendingOperations = new List<AsyncOperation>();

		/// <summary>Frame length in unscaled seconds: one fixed step per frame at time scale 1.</summary>
		public static float frameTime = 0.02f;

		public static readonly List<string> Played = new List<string>();
		public static readonly List<string> ScenesLoaded = new List<string>();
		public static readonly List<string> OpenedUrls = new List<string>();
		public static readonly List<string> Log = new List<string>();
		public static readonly List<(Rect rect, string texture)> Drawn = new List<(Rect, string)>();
		public static bool QuitRequested;

		public static IEnumerable<GameObject> Objects => objects.ToList();

		/// <summary>Empties the scene and the records, and sets the clock, screen and input back.</summary>
		public static void Reset(int screenWidth = 1280, int screenHeight = 720)
		{
			foreach (var go in objects.ToList()) go.DestroyNow();
			objects.Clear(); destroyQueue.Clear(); coroutines.Clear(); builders.Clear(); sceneNames.Clear();
			pendingScene = null; pendingOperations.Clear();
			Played.Clear(); ScenesLoaded.Clear(); OpenedUrls.Clear(); Log.Clear(); Drawn.Clear(); QuitRequested = false;
			Time.Reset();
			frameTime = 0.02f;
			Input.Clear();
			Physics.contacts.Clear();
			GUI.matrix = Matrix4x4.identity;
			Screen.width = screenWidth; Screen.height = screenHeight;
			Application.loadedLevelName = "";
		}

		/// <summary>Registers the builder of a scene, by name and build index.</summary>
		public static void RegisterScene(string name, int index, Action build)
		{
			builders[name] = build;
			sceneNames[index] = name;
		}

		/// <summary>Takes a prefab (and its children) out of the scene: it only serves to be cloned.</summary>
		public static GameObject Prefab(GameObject go)
		{
			objects.Remove(go);
			foreach (var child in go.transform.children) Prefab(child.gameObject);
			return go;
		}

		internal static void RequestLoad(string nameOrIndex)
		{
			ScenesLoaded.Add(nameOrIndex);
			pendingScene = nameOrIndex;
		}

		/// <summary>Loads a scene now: clears the objects and runs its builder.</summary>
		public static void LoadScene(string nameOrIndex)
		{
			string name = int.TryParse(nameOrIndex, out int index) && sceneNames.TryGetValue(index, out var n) ? n : nameOrIndex;
			if (!builders.TryGetValue(name, out var build)) return;
			foreach (var go in objects.ToList()) go.DestroyNow();
			coroutines.Clear(); destroyQueue.Clear(); Physics.contacts.Clear();
			Application.loadedLevelName = name;
			build();
		}

		public static void Step(int frames = 1)
		{
			for (int i = 0; i < frames; i++) Frame();
		}

		static IEnumerable<MonoBehaviour> Live() => objects.ToList().Where(o => !o.destroyed && o.activeInHierarchy)
			.SelectMany(o => o.components.OfType<MonoBehaviour>().ToList()).Where(b => !b.destroyed && b.enabled);

		static void Frame()
		{
			RunStarts();
			while (Time.fixedTime <= Time.frameTime + 1e-6)
			{
				Time.inFixedStep = true;
				foreach (var b in Live().Where(b => b.started)) Send(b, "FixedUpdate");
				Physics.Step();
				Time.inFixedStep = false;
				Time.fixedTime += Time.fixedDeltaTime;
				RunStarts();
			}
			foreach (var b in Live().Where(b => b.started)) Send(b, "Update");
			foreach (var b in Live().Where(b => b.started)) RunInvokes(b);
			foreach (var co in coroutines.ToList()) co.Resume();
			coroutines.RemoveAll(c => c.done);
			foreach (var a in objects.ToList().SelectMany(o => o.components.OfType<Animation>())) a.Advance(Time.deltaTime);
			foreach (var cam in objects.ToList().Where(o => o.activeInHierarchy && o.GetComponent<Camera>() != null))
				foreach (var b in Live().Where(b => b.gameObject == cam && b.started))
					Send(b, "OnRenderImage", new RenderTexture(), new RenderTexture());
			Drawn.Clear();
			GUI.matrix = Matrix4x4.identity;
			foreach (var b in Live().Where(b => b.started)) Send(b, "OnGUI");
			// In this stub, queued destroys run after OnRenderImage and OnGUI, unlike Unity, which
			// destroys after the Update loop but before rendering, so here a destroyed object
			// still gets its OnGUI call that frame.
			foreach (var d in destroyQueue.Where(d => d.time <= Time.frameTime + 1e-6).ToList())
			{
				destroyQueue.Remove(d);
				d.obj.DestroyNow();
			}
			Input.Clear();
			Time.frameTime += Host.frameTime * Time.timeScale;
			foreach (var op in pendingOperations) op.isDone = true;
			pendingOperations.Clear();
			if (pendingScene != null)
			{
				string scene = pendingScene;
				pendingScene = null;
				LoadScene(scene);
			}
		}

		static void RunStarts()
		{
			var fresh = Live().Where(b => !b.started).ToList();
			foreach (var b in fresh.Where(b => !b.awoken)) { b.awoken = true; Send(b, "Awake"); }
			foreach (var b in fresh.Where(b => !b.destroyed))
			{
				b.started = true;
				if (Send(b, "Start") is IEnumerator routine) b.StartCoroutine(routine);
			}
		}

		static void RunInvokes(MonoBehaviour b)
		{
			foreach (var inv in b.invokes.ToList())
			{
				if (inv.time > Time.frameTime + 1e-6) continue;
				b.invokes.Remove(inv);
				if (inv.repeat > 0) b.invokes.Add((inv.method, inv.time + inv.repeat, inv.repeat));
				Send(b, inv.method);
			}
		}

		const BindingFlags Methods = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

		/// <summary>Calls a message method by name on one behaviour, as Unity does, private ones too.</summary>
		internal static object Send(MonoBehaviour b, string message, params object[] args)
		{
			for (Type t = b.GetType(); t != typeof(MonoBehaviour); t = t.BaseType)
			{
				var m = t.GetMethods(Methods | BindingFlags.DeclaredOnly).FirstOrDefault(x => x.Name == message && x.GetParameters().Length == args.Length);
				if (m != null) return m.Invoke(b, args);
			}
			return null;
		}

		/// <summary>Sends a message to every live behaviour of one object (SendMessage).</summary>
		public static void SendMessage(GameObject go, string message, params object[] args)
		{
			if (go.destroyed || !go.activeInHierarchy) return;
			foreach (var b in go.components.OfType<MonoBehaviour>().ToList().Where(b => !b.destroyed && b.enabled)) Send(b, message, args);
		}
	}

	public static class Time
	{
		internal static double frameTime, fixedTime;
		internal static bool inFixedStep;
		public static float timeScale = 1f;
		public static float fixedDeltaTime = 0.02f;
		public static float time => (float)(inFixedStep ? fixedTime : frameTime);
		/// <summary>
		/// Every frame in this stub lasts exactly frameTime scaled by timeScale, unlike Unity,
		/// where deltaTime follows the real time each frame took.
		/// </summary>
		public static float deltaTime => inFixedStep ? fixedDeltaTime : Host.frameTime * timeScale;
		internal static void Reset() { frameTime = 0; fixedTime = 0; inFixedStep = false; timeScale = 1f; fixedDeltaTime = 0.02f; }
	}

	public class YieldInstruction { }

	public class WaitForSeconds : YieldInstruction
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public class AsyncOperation : YieldInstruction
	{
		public bool isDone { get; internal set; }
	}

	public class Coroutine : YieldInstruction
	{
		readonly MonoBehaviour owner;
		readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
		Func<bool> waitUntil = () => true;
		internal bool done;

		internal Coroutine(MonoBehaviour owner, IEnumerator routine) { this.owner = owner; stack.Push(routine); }

		internal void Resume()
		{
			if (done) return;
			if (owner.destroyed || !owner.gameObject.activeInHierarchy) { done = true; return; }
			if (waitUntil()) Step();
		}

		internal void Step()
		{
			while (stack.Count > 0)
			{
				var top = stack.Peek();
				if (!top.MoveNext()) { stack.Pop(); continue; }
				switch (top.Current)
				{
					case WaitForSeconds w: double until = Time.time + w.seconds; waitUntil = () => Time.time >= until - 1e-6; return;
					case AsyncOperation op: waitUntil = () => op.isDone; return;
					case Coroutine co: waitUntil = () => co.done; return;
					case IEnumerator nested: stack.Push(nested); continue;
					default: waitUntil = () => true; return;
				}
			}
			done = true;
		}
	}

	public static class Screen
	{
		public static int width { get; internal set; } = 1280;
		public static int height { get; internal set; } = 720;
	}

	public enum KeyCode { None, Escape }

	public enum TouchPhase { Began, Moved, Ended }

	public struct Touch
	{
		public Vector2 position;
		public TouchPhase phase;
	}

	public static class Input
	{
		public static Vector3 mousePosition;
		internal static bool mouseDown;
		internal static KeyCode keyDown;
		public static Touch[] touches = new Touch[0];

		public static bool GetMouseButtonDown(int button) => button == 0 && mouseDown;
		/// <summary>
		/// In this stub only one key per frame can read as pressed, unlike Unity, which reports
		/// every key pressed that frame.
		/// </summary>
		public static bool GetKeyDown(KeyCode key) => key == keyDown;

		/// <summary>The host's left click, at screen pixels from the bottom-left, for the next frame.</summary>
		public static void Click(float x, float y) { mousePosition = new Vector3(x, y, 0); mouseDown = true; }
		public static void PressKey(KeyCode key) => keyDown = key;
		public static void Touch(float x, float y, TouchPhase phase) => touches = new[] { new Touch { position = new Vector2(x, y), phase = phase } };
		internal static void Clear() { mouseDown = false; keyDown = KeyCode.None; touches = new Touch[0]; }
	}

	public static class Debug
	{
		public static void Log(object message) => Host.Log.Add(message?.ToString() ?? "Null");
		/// <summary>
		/// Both draw calls have empty bodies in this stub, while Unity draws the line in the Scene
		/// view.
		/// </summary>
		public static void DrawLine(Vector3 start, Vector3 end) { }
		public static void DrawRay(Vector3 start, Vector3 dir, Color color) { }
	}

	public static class Random
	{
		static System.Random rng = new System.Random();
		public static void InitState(int seed) => rng = new System.Random(seed);
		/// <summary>The int form leaves out max; the float form takes it in.</summary>
		public static int Range(int min, int max) => max <= min ? min : rng.Next(min, max);
		/// <summary>
		/// In this stub the float form never returns max, because NextDouble stays below 1, unlike
		/// Unity, whose float Range can return max.
		/// </summary>
		public static float Range(float min, float max) => min + (float)rng.NextDouble() * (max - min);
		public static float value => (float)rng.NextDouble();
	}
}
