// The egg-catcher's screens: the level select, the loading scene and the level scenes.
using System.Linq;
using UnityEngine;

/// <summary>
/// Builds the egg-catcher's scenes in code for the example, placing objects and setting the fields
/// the editor would set.
/// </summary>
static class EggScreens
{
	/// <summary>
	/// Registers five scenes at build indices 2, 10, 11, 12 and 13. The three level scenes share
	/// one builder, so all three are built alike.
	/// </summary>
	public static void Register()
	{
		Program.Scene("LevelSelectScene", 2, LevelSelect);   // CharacterSelect's start button loads 2
		Program.Scene("LoadingScene", 10, Loading);
		Program.Scene("Level1to3Scene", 11, Level);
		Program.Scene("Level4to6Scene", 12, Level);
		Program.Scene("Level7to10Scene", 13, Level);
	}

	static void LevelSelect()
	{
		var go = Program.Obj("LevelSelection");
		go.AddComponent<AudioSource>();
		Program.Fill(go.AddComponent<LevelSelectionScript>());
		// Program calls this after each command, so it shows the statics as they stand at that
		// moment, not as they were when the scene was built.
		Program.Status = () => $"level {EggSpawner.level} | levels completed {PointStorage.getLevelCompleted()} | saved score {PointStorage.getScore()}"
			+ (LevelSelectionScript.isLoading ? " | loading" : "");
	}

	static void Loading()
	{
		Program.Obj("Loading").AddComponent<LoadingScript>();
		Program.Status = () => $"level {EggSpawner.level}";
	}

	static void Level()
	{
		const float z = -43.24757f;                      // PlayerMovement holds the player at this depth
		Camera cam = Program.MainCamera(-50);            // so the camera stands behind it
		cam.gameObject.AddComponent<DragObject>();       // a touch on the player drags it
		// One splat texture and one particle prefab are shared by every egg and by the player's
		// movement script.
		GUITexture splat = Host.Prefab(Program.Obj("Splat")).AddComponent<GUITexture>();
		GameObject particle = Host.Prefab(Program.Obj("SuperFunParticle"));

		// Makes one egg prefab at the player's depth z. Gravity is on so it falls, it gets a 0.5 x
		// 0.6 box, and its EggDestroy receives the shared splat, camera and particle.
		Transform Egg(string name, string tag)
		{
			var egg = Program.Obj(name, 0, 0, z, tag);
			var d = egg.AddComponent<EggDestroy>();
			d.splatTexture = splat;
			d.camera = cam;
			d.superFunParticle = particle;
			Program.Body(egg, true);
			Program.Box(egg, 0.5f, 0.6f);
			return Host.Prefab(egg).transform;
		}

		var hen = Program.Obj("Hen", 0, 3.6f, z);
		hen.AddComponent<Animation>().AddClip(new AnimationClip { name = "egg", length = 1.5f }, "egg");
		// The spawner is a child of the hen, 0.6 below it (y 3 against the hen's 3.6).
		var spawner = Program.Obj("EggSpawner", 0, 3f, z, parent: hen.transform).AddComponent<EggSpawner>();
		spawner.eggs = new[] { Egg("Egg1", "egg"), Egg("Egg2", "egg"), Egg("Egg3", "egg"), Egg("BadEgg", "badEgg") };
		spawner.spawnRate = 3f;
		spawner.nextEggTime = 1f;

		var player = Program.Obj("Player", 0, -3f, z, "Player");
		Program.Box(player, 1.6f, 1f);
		player.AddComponent<Animation>();
		player.AddComponent<Renderer>();
		var movement = Program.Fill(player.AddComponent<PlayerMovement>());
		movement.splatTexture = splat;
		movement.camera = cam;
		// Range(1, 5) yields 1 to 5, which gives materials Turban1 to Turban5.
		player.AddComponent<TurbanScript>().turbanMats = Enumerable.Range(1, 5).Select(i => new Material { name = "Turban" + i }).ToArray();

		// The platform sits at y -4.3, 1.3 below the player, and is 18 wide and 0.4 high.
		Program.Box(Program.Obj("Platform", 0, -4.3f, z, "platform"), 18f, 0.4f);
		Program.Obj("Timer").AddComponent<TimerScript>();
		Program.Sounding<MusicManager>("MusicManager");
		Program.Sounding<GameMusicManager>("GameMusicManager");
		Program.Status = () => $"score {PlayerMovement.score} | level {EggSpawner.level} | {TimerScript.secondsLeft:0.0} s left"
			+ (TimerScript.levelUp ? $" | level up, {TimerScript.numOfStars} stars" : "")
			+ (TimerScript.levelFailed ? " | level failed" : "");
	}
}
