// The rabbit game's screens: the level select, "MaximoLoadingScene" and the level scenes.
using System;
using UnityEngine;

/// <summary>
/// Builds the rabbit game's scenes in code for the example.
/// </summary>
static class RabbitScreens
{
	public static void Register()
	{
		Program.Scene("MaximoLevelSelectScene", 20, LevelSelect);
		Program.Scene("MaximoLoadingScene", 21, Loading);
		// Levels 1 to 9 take indices 22 to 30 (21 + i, so MaximoLevel1Scene is 22) and share the
		// Level builder. Level 10 takes 31 and has its own builder.
		for (int i = 1; i <= 9; i++) Program.Scene($"MaximoLevel{i}Scene", 21 + i, Level);
		Program.Scene("MaximoLevel10Scene", 31, CatchMe);
	}

	static void LevelSelect()
	{
		var go = Program.Obj("LevelSelection");
		go.AddComponent<AudioSource>();
		var script = go.AddComponent<MexicanLevelScript>();
		// These two full-screen textures are set first. Fill only fills null fields, so they stay
		// at 1280 x 720 while the rest get 200 x 120.
		script.levelSelectBackground = Program.Tex("levelSelectBackground", 1280, 720);
		script.loadingScreen = Program.Tex("loadingScreen", 1280, 720);
		Program.Fill(script, 200, 120);
		Program.Status = () => $"level {MexicanShootScript.level} | levels completed {MexicanStorage.getLevelCompleted()} | saved score {MexicanStorage.getScore()}"
			+ (MexicanLevelScript.isLoading ? " | loading" : "");
	}

	static void Loading()
	{
		Program.Obj("Loading").AddComponent<MaximoLoadingScript>();
		Program.Status = () => $"level {MexicanShootScript.level}";
	}

	static void Level()
	{
		// Shooter runs first because every rabbit's sprite manager takes the particle prefab it
		// returns.
		GameObject particle = Shooter();
		// The splash object is built before the spawners, since each rabbit's movement script gets
		// a reference to it.
		var wetland = Program.Obj("WetlandSplash");
		wetland.AddComponent<Renderer>();
		var wet = wetland.AddComponent<WetlandSplashSpriteManager>();
		wet.frames = Program.Frames("wetland", 5);
		wet.frameTime = 0.1f;
		Host.Prefab(wetland);

		// Right-hand spawners send rabbits leftward, left-hand ones rightward, one row each.
		Spawner<RightRabbitSpawnerScript>(8, 3.6f, "Rabbit1", "rabbit1", true);
		Spawner<LeftRabbitSpawnerScript>(-8, 2.4f, "Rabbit2", "rabbit2", false);
		Spawner<RightRabbitSpawner1>(8, 1.2f, "Rabbit4", "rabbit4", true);
		Spawner<LeftRabbitSpawner1>(-8, 0f, "Rabbit3", "rabbit3", false);
		Spawner<RightRabbitSpawner2>(8, -1.2f, "Rabbit5", "rabbit5", true);
		Spawner<LeftRabbitSpawner2>(-8, -2.4f, "Rabbit6", "rabbit6", false);

		// Builds one rabbit prefab and the spawner that holds it. Right-hand rows get the Rabbit1
		// movement and sprite scripts, left-hand rows get Rabbit2. Both sprite types go into a
		// Rabbit1SpriteManager variable, so Rabbit2SpriteManager derives from it.
		void Spawner<T>(float x, float y, string name, string tag, bool right) where T : RabbitSpawner
		{
			var rabbit = Rabbit(name, x, y, tag);
			Rabbit1SpriteManager sprite;
			if (right)
			{
				rabbit.AddComponent<Rabbit1MovementScript>().wetlandSplash = wetland;
				sprite = rabbit.AddComponent<Rabbit1SpriteManager>();
			}
			else
			{
				rabbit.AddComponent<Rabbit2MovementScript>().wetlandSplash = wetland;
				sprite = rabbit.AddComponent<Rabbit2SpriteManager>();
			}
			// Frame names come from the rabbit name, such as Rabbit1Run1 to Rabbit1Run6 and
			// Rabbit1Splashed1 to Rabbit1Splashed3.
			sprite.frames = Program.Frames(name + "Run", 6);
			sprite.splashedFrames = Program.Frames(name + "Splashed", 3);
			sprite.frameTime = 0.1f;
			sprite.splashFrameTime = 0.1f;
			sprite.rabbitParticle = particle;
			// The spawner object is named after its type and stands at the rabbit's start point.
			Program.Obj(typeof(T).Name, x, y).AddComponent<T>().rabbit = Host.Prefab(rabbit);
		}

		// Places a trigger wall at each side, 2.5 beyond the spawners at x 8 and -8. Centred at y
		// 0.6 and 8 high, each wall spans y -3.4 to 4.6, which covers all six rows from -2.4 to
		// 3.6.
		foreach (float x in new[] { -10.5f, 10.5f })
		{
			var bound = Program.Obj(x < 0 ? "LeftBound" : "RightBound", x, 0.6f);
			Program.Box(bound, 1f, 8f, 2f, true);
			bound.AddComponent<BoundScript>();
		}
		Program.Sounding<RabbitSoundManager>("RabbitSoundManager");
		Clock();
	}

	/// <summary>Level 10: one blue catch-me rabbit (right-hand spawner) and one pink (left-hand) at a time, each gone after 1.6 s.</summary>
	static void CatchMe()
	{
		GameObject particle = Shooter();
		// The last argument picks the colour: false on the right-hand spawner gives the blue
		// rabbit, and true on the left-hand one gives the pink.
		Spawner<RightRabbitSpawnerScript>(3.5f, 1.5f, "BlueRabbit", "rabbit1", false);
		Spawner<LeftRabbitSpawnerScript>(-4f, 0f, "PinkRabbit", "rabbit2", true);
		Clock();

		// A small bob (about half a unit up and down) keeps the rabbits on screen.
		void Spawner<T>(float x, float y, string name, string tag, bool pink) where T : RabbitSpawner
		{
			var rabbit = Rabbit(name, x, y, tag);
			CatchMeRabbitBlueSprite sprite;
			if (pink)
			{
				rabbit.AddComponent<CatchMeRabbitPinkMovement>().maxUpAndDown = 0.02f;
				sprite = rabbit.AddComponent<CatchMeRabbitPinkSprite>();
			}
			else
			{
				rabbit.AddComponent<CatchMeRabbitBlueMovement>().maxUpAndDown = 0.02f;
				sprite = rabbit.AddComponent<CatchMeRabbitBlueSprite>();
			}
			// Uses six Intro frames, from BlueRabbitIntro1 to BlueRabbitIntro6, where the level
			// rabbits have Run frames.
			sprite.frames = Program.Frames(name + "Intro", 6);
			sprite.splashedFrames = Program.Frames(name + "Splashed", 3);
			sprite.frameTime = 0.1f;
			sprite.splashFrameTime = 0.1f;
			sprite.rabbitParticle = particle;
			Program.Obj(typeof(T).Name, x, y).AddComponent<T>().rabbit = Host.Prefab(rabbit);
		}
	}

	/// <summary>A rabbit with its renderer, box and rigidbody, before its scripts.</summary>
	static GameObject Rabbit(string name, float x, float y, string tag)
	{
		// Rabbits stand at z 0 with a 1.2 x 1 box and a rigidbody whose gravity is off.
		var rabbit = Program.Obj(name, x, y, 0, tag);
		rabbit.AddComponent<Renderer>();
		Program.Box(rabbit, 1.2f, 1f);
		Program.Body(rabbit, false);
		return rabbit;
	}

	/// <summary>Camera, water and Maximo with the shooter, its "SpawnPoint" and the wobble; returns the particle prefab.</summary>
	static GameObject Shooter()
	{
		// The camera takes the default z of -10.
		Program.MainCamera();
		var water = Program.Obj("Water");
		Program.Body(water, false);
		Program.Box(water, 0.3f, 0.3f);
		Host.Prefab(water);
		var maximo = Program.Obj("Maximo", 0, -4.2f);
		var shoot = maximo.AddComponent<MexicanShootScript>();
		shoot.character = maximo.transform;
		shoot.water = water.transform;
		maximo.AddComponent<MaximoWobbleScript>();
		// Maximo stands at y -4.2, and this SpawnPoint child sits 0.5 above it at -3.7.
		Program.Obj("SpawnPoint", 0, -3.7f, 0, parent: maximo.transform);
		return Host.Prefab(Program.Obj("RabbitParticle"));
	}

	/// <summary>The level clock, the level cues and the status line.</summary>
	static void Clock()
	{
		// Both Level and CatchMe call this, so every rabbit level has the same timer, music and
		// status line.
		Program.Obj("Timer").AddComponent<MaximoTimerScript>();
		Program.Sounding<MaximoInGameMusicManager>("MaximoInGameMusicManager");
		Program.Status = () => $"points {MexicanShootScript.points} | level {MexicanShootScript.level} | {MaximoTimerScript.secondsLeft:0.0} s left"
			+ (MaximoWobbleScript.wobbleNow ? " | wobble" : "")
			+ (MaximoTimerScript.levelUp ? $" | level up, {MaximoTimerScript.numOfStars} stars" : "")
			+ (MaximoTimerScript.levelFailed ? " | level failed" : "");
	}
}
