using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

/// <summary>Rabbit game scene parts, attached as the level scenes attach them.</summary>
static class RabbitScene
{
	static readonly Type[] stateful = {
		typeof(MexicanShootScript), typeof(MaximoTimerScript), typeof(Rabbit1SpriteManager), typeof(CatchMeRabbitBlueSprite),
		typeof(WetlandSplashSpriteManager), typeof(MaximoWobbleScript), typeof(MaximoLoadingScript), typeof(MexicanLevelScript),
		typeof(MaximoMainScene), typeof(RabbitSoundManager), typeof(MaximoInGameMusicManager), typeof(MexicanStorage),
		typeof(RightRabbitSpawnerScript), typeof(RightRabbitSpawner1), typeof(RightRabbitSpawner2),
		typeof(LeftRabbitSpawnerScript), typeof(LeftRabbitSpawner1), typeof(LeftRabbitSpawner2) };

	/// <summary>The spawner that answers for each tag.</summary>
	public static readonly (string tag, Type spawner)[] SpawnerOf = {
		("rabbit1", typeof(RightRabbitSpawnerScript)), ("rabbit4", typeof(RightRabbitSpawner1)), ("rabbit5", typeof(RightRabbitSpawner2)),
		("rabbit2", typeof(LeftRabbitSpawnerScript)), ("rabbit3", typeof(LeftRabbitSpawner1)), ("rabbit6", typeof(LeftRabbitSpawner2)) };

	/// <summary>A fresh scene with every public static of the rabbit scripts back at its default, at that level.</summary>
	public static void Fresh(int level = 1)
	{
		Make.NewScene();
		ClearStatics();
		MexicanShootScript.level = level;
	}

	/// <summary>Every public static of the rabbit scripts back at its default; the saves stay.</summary>
	public static void ClearStatics()
	{
		foreach (var f in stateful.SelectMany(t => t.GetFields(BindingFlags.Public | BindingFlags.Static)).Where(f => !f.IsInitOnly))
			f.SetValue(null, f.FieldType.IsValueType ? Activator.CreateInstance(f.FieldType) : null);
	}

	/// <summary>Names of the set static flags (request flags) of a type.</summary>
	public static string[] Raised(Type t) =>
		t.GetFields(BindingFlags.Public | BindingFlags.Static).Where(f => f.FieldType == typeof(bool) && (bool)f.GetValue(null)).Select(f => f.Name).ToArray();

	public static object Static(Type t, string name) => t.GetField(name).GetValue(null);

	public static int Count(string name) => Host.Objects.Count(o => o.name == name);

	static Texture2D[] Frames(string name, int n) => Enumerable.Range(0, n).Select(i => Make.Texture(name + i)).ToArray();

	/// <summary>A rabbit: tag, box, renderer, flip-book and run script (the left-hand kinds for rabbit2/3/6).</summary>
	public static GameObject Rabbit(string tag, Vector3 at, float splashFrameTime = 0f)
	{
		var go = Make.Object("Rabbit", tag, at);
		go.AddComponent<Collider>();
		go.AddComponent<Renderer>();
		bool left = tag is "rabbit2" or "rabbit3" or "rabbit6";
		Rabbit1SpriteManager s = left ? go.AddComponent<Rabbit2SpriteManager>() : go.AddComponent<Rabbit1SpriteManager>();
		s.frames = Frames("run", 6);
		s.splashedFrames = Frames("splash", 3);
		s.frameTime = 0.1f;
		s.splashFrameTime = splashFrameTime;
		s.rabbitParticle = Host.Prefab(Make.Object("Particle"));
		if (left) go.AddComponent<Rabbit2MovementScript>(); else go.AddComponent<Rabbit1MovementScript>();
		return go;
	}

	/// <summary>A level 10 catch-me rabbit (blue rabbit1 or pink rabbit2) with its flip-book and a small bob.</summary>
	public static CatchMeRabbitBlueSprite CatchMe(bool pink, Vector3 at)
	{
		var go = Make.Object("CatchMe", pink ? "rabbit2" : "rabbit1", at);
		go.AddComponent<Collider>();
		go.AddComponent<Renderer>();
		CatchMeRabbitBlueSprite s = pink ? go.AddComponent<CatchMeRabbitPinkSprite>() : go.AddComponent<CatchMeRabbitBlueSprite>();
		s.frames = Frames("intro", 6);
		s.splashedFrames = Frames("splash", 3);
		s.frameTime = 0.02f;
		if (pink) go.AddComponent<CatchMeRabbitPinkMovement>().maxUpAndDown = 0.01f;
		else go.AddComponent<CatchMeRabbitBlueMovement>().maxUpAndDown = 0.01f;
		return s;
	}

	/// <summary>Camera, the shooter with its water prefab (rigidbody without gravity, small box) and "SpawnPoint".</summary>
	public static MexicanShootScript Shooter(Vector3 at, Vector3 spawnPoint)
	{
		Make.Camera();
		var water = Make.Object("Water");
		water.AddComponent<Rigidbody>().useGravity = false;
		water.AddComponent<Collider>().size = new Vector3(0.2f, 0.2f, 0.2f);
		var shoot = Make.Object("Shooter", "Untagged", at).AddComponent<MexicanShootScript>();
		shoot.character = shoot.transform;
		shoot.water = Host.Prefab(water).transform;
		Make.Object("SpawnPoint", "Untagged", spawnPoint);
		return shoot;
	}

	/// <summary>A left click on the screen point of a world point.</summary>
	public static void ClickAt(Vector3 world)
	{
		Vector3 p = Camera.main.WorldToScreenPoint(world);
		Input.Click(p.x, p.y);
	}

	/// <summary>A rabbit that the water has reached (isSplashed, as its collision sets it), run until its flip-book removes it.</summary>
	public static void Hit(string tag)
	{
		var r = Rabbit(tag, new Vector3(0, 2));
		Host.Step();
		r.GetComponent<Rabbit1SpriteManager>().isSplashed = true;
		Host.Step(8);
		Assert.False(r);
	}

	/// <summary>A field-edge trigger with BoundScript (its rigidbody lets the trigger see rabbits moved by transform).</summary>
	public static GameObject Bound(Vector3 at)
	{
		var go = Make.Object("Bound", "Untagged", at);
		go.AddComponent<Collider>().isTrigger = true;
		go.AddComponent<Rigidbody>().useGravity = false;
		go.AddComponent<BoundScript>();
		return go;
	}

	/// <summary>A sound manager on an object with an AudioSource, each clip named after its field.</summary>
	public static T Sounds<T>() where T : MonoBehaviour
	{
		var go = Make.Object(typeof(T).Name);
		go.AddComponent<AudioSource>();
		var m = go.AddComponent<T>();
		foreach (var f in typeof(T).GetFields().Where(f => f.FieldType == typeof(AudioClip))) f.SetValue(m, Make.Clip(f.Name));
		return m;
	}

	/// <summary>The level-select screen: each texture named after its field (tiles and lock 200 x 120, stars 96, back 100 x 50).</summary>
	public static MexicanLevelScript LevelMenu()
	{
		var m = Sounds<MexicanLevelScript>();
		foreach (var f in typeof(MexicanLevelScript).GetFields().Where(f => f.FieldType == typeof(Texture2D)))
		{
			bool star = f.Name.Contains("Star"), back = f.Name == "backButton";
			f.SetValue(m, Make.Texture(f.Name, star ? 96 : back ? 100 : 200, star ? 96 : back ? 50 : 120));
		}
		return m;
	}

	/// <summary>Clicks at the centre of a GUI rect (top-left origin).</summary>
	public static void Tap(Rect r) => Input.Click(r.x + r.width / 2, Screen.height - (r.y + r.height / 2));
}
