using System.Linq;
using System.Reflection;
using UnityEngine;

/// <summary>Egg-catcher scene pieces, attached as the game's scenes attach them.</summary>
static class EggKit
{
	/// <summary>The depth PlayerMovement pins the player to.</summary>
	public const float Z = -43.24757f;

	/// <summary>A fresh scene with the egg game's statics back at their start values.</summary>
	public static void Fresh(int width = 1280, int height = 720)
	{
		Make.NewScene(width, height);
		foreach (var t in new[] { typeof(GameMusicManager), typeof(MusicManager), typeof(LoadingScript), typeof(TimerScript), typeof(LevelSelectionScript), typeof(MainMenu) })
			foreach (var f in t.GetFields(BindingFlags.Public | BindingFlags.Static).Where(f => f.FieldType == typeof(bool)))
				f.SetValue(null, false);
		EggSpawner.level = 1;
		EggSpawner.respawn = false;
		PlayerMovement.score = 0;
		TimerScript.secondsLeft = 0;
		TimerScript.numOfStars = 0;
		TurbanScript.turbanNum = FaceScript.faceNum = EyeScript.eyeNum = BirdSpriteScript.currFrame = 0;
		PlayerAnimationScript.playerAnimationName = "";
		MaximoTimerScript.isPaused = false;
	}

	/// <summary>Splat prefab for PlayerMovement and EggDestroy.</summary>
	public static GUITexture Splat() => Host.Prefab(Make.Object("Splat")).AddComponent<GUITexture>();

	public static int Count(string name) => Host.Objects.Count(o => o.name == name);

	/// <summary>The catcher: a box 4 x 2 at (0, 0, Z) with its animations, camera and splat.</summary>
	public static PlayerMovement Player(bool idle = false)
	{
		var go = Make.Object("Player", "Player", new Vector3(0, 0, Z));
		go.AddComponent<Collider>().size = new Vector3(4, 2, 1);
		var anim = go.AddComponent<Animation>();
		anim.AddClip(new AnimationClip { name = "idle", loop = true }, "idle");
		anim.AddClip(new AnimationClip { name = "move", loop = true }, "move");
		if (idle) anim.CrossFade("idle");
		var p = go.AddComponent<PlayerMovement>();
		p.camera = Make.Camera();
		p.splatTexture = Splat();
		return p;
	}

	/// <summary>An egg prefab (collider, rigidbody) cloned at a point, as EggSpawner clones it.</summary>
	public static GameObject Egg(string name, Vector3 at, string tag = "egg", bool gravity = false, bool life = false)
	{
		var prefab = Make.Object(name, tag);
		prefab.AddComponent<Collider>().size = new Vector3(0.5f, 0.5f, 0.5f);
		prefab.AddComponent<Rigidbody>().useGravity = gravity;
		if (life)
		{
			var d = prefab.AddComponent<EggDestroy>();
			d.splatTexture = Splat();
			d.camera = Camera.main ?? Make.Camera();
			d.superFunParticle = Host.Prefab(Make.Object("Sparkle"));
		}
		Host.Prefab(prefab);
		return Object.Instantiate(prefab, at, Quaternion.identity);
	}

	/// <summary>An egg of that name lands on the player in the next physics step.</summary>
	public static GameObject Catch(string name, string tag = "egg", bool life = false)
	{
		var egg = Egg(name, new Vector3(0, 0.5f, Z), tag, false, life);
		Host.Step();
		return egg;
	}

	/// <summary>A hen (Animation with the "egg" clip) with an EggSpawner child dropping the given prefab.</summary>
	public static EggSpawner Hen(string egg, float spawnRate, float nextEggTime, bool loopClip = false)
	{
		var hen = Make.Object("Hen");
		hen.AddComponent<Animation>().AddClip(new AnimationClip { name = "egg", length = 1.5f, loop = loopClip }, "egg");
		var spot = Make.Object("Spawn", "Untagged", new Vector3(2, 3, 0));
		spot.transform.SetParent(hen.transform);
		var s = spot.AddComponent<EggSpawner>();
		s.eggs = new[] { Host.Prefab(Make.Object(egg, "egg")).transform };
		s.spawnRate = spawnRate;
		s.nextEggTime = nextEggTime;
		return s;
	}

	/// <summary>Frame-by-frame: the times at which new clones of that name appeared.</summary>
	public static System.Collections.Generic.List<float> SpawnTimes(string clone, int frames)
	{
		var times = new System.Collections.Generic.List<float>();
		for (int i = 0, seen = Count(clone); i < frames; i++)
		{
			Host.Step();
			for (int n = Count(clone); seen < n; seen++) times.Add(i * 0.02f);
		}
		return times;
	}

	/// <summary>The level select screen with named textures ("levelN", "lock", "filled", "blank") and clips "pickN".</summary>
	public static LevelSelectionScript LevelSelect()
	{
		var go = Make.Object("LevelSelect");
		go.AddComponent<AudioSource>();
		var ls = go.AddComponent<LevelSelectionScript>();
		ls.levelSelectBackground = Make.Texture("bg");
		ls.levelBackground = Make.Texture("tile");
		ls.levelLock = Make.Texture("lock");
		ls.blankStarTexture = Make.Texture("blank", 120, 120);
		ls.filledStarTexture = Make.Texture("filled", 120, 120);
		ls.loadingScreen = Make.Texture("loading");
		for (int i = 1; i <= 10; i++)
		{
			typeof(LevelSelectionScript).GetField($"level{i}Tex").SetValue(ls, Make.Texture($"level{i}"));
			typeof(LevelSelectionScript).GetField($"level{i}Selected").SetValue(ls, Make.Clip($"pick{i}"));
		}
		return ls;
	}

	/// <summary>Clicks the centre of this frame's draw of that texture, then runs a frame.</summary>
	public static void Tap(string texture)
	{
		Rect r = Host.Drawn.Last(d => d.texture == texture).rect;
		Input.Click(r.x + r.width / 2, Screen.height - (r.y + r.height / 2));
		Host.Step();
	}
}
