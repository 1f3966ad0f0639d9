// Wack A Shark's screens: the level (build index 3 here: the menus' SceneChanger number is set in
// the editor) and the win screen, build index 5, which WackDisplayScript loads past the goal.
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Builds the shark game's level and win scenes in code for the example.
/// </summary>
static class SharkScreens
{
	public static void Register()
	{
		Program.Scene("WackLevelScene", 3, Level);
		Program.Scene("WackWinScene", 5, Win);
	}

	static void Win()
	{
		var go = Program.Obj("WinMenu");
		go.AddComponent<WinMenu>();
		go.AddComponent<WackMainMenu>();                 // its "next level" button: SceneChanger(3)
		Program.Status = () => $"next level {LevelSelector.level}";
	}

	static void Level()
	{
		Program.MainCamera();
		// Builds a named object, lets the caller add its components, then hands it to Host.Prefab
		// and returns the result.
		GameObject Prefab(string name, System.Action<GameObject> add)
		{
			var go = Program.Obj(name);
			add(go);
			return Host.Prefab(go);
		}
		var splat = Prefab("WaterSplat", go => { go.AddComponent<tk2dSpriteAnimator>(); go.AddComponent<WaterSplatScript>(); });
		var sealSplat = Prefab("SealWaterSplat", go => { go.AddComponent<tk2dSpriteAnimator>(); go.AddComponent<WaterSplatSealScript>(); });
		var wave = Prefab("WaterWave", go => { });
		var popup = Prefab("PointPopup", go => { go.AddComponent<tk2dTextMesh>(); go.AddComponent<PointScript>(); });
		// One splash per ammo, in the popup's button order.
		var splashes = new[] { "ApplePie", "Pudding", "IceCream", "Milk", "Mud", "Tomato", "Water" }.Select(ammo => Prefab(ammo + "Splash", go =>
		{
			go.AddComponent<Renderer>();
			var s = go.AddComponent<WaterSplashSprite>();
			// Each splash has eight frames of 0.05 s, 0.4 s for one pass, named from MudSplash1 to
			// MudSplash8 for the Mud ammo.
			s.frames = Program.Frames(ammo + "Splash", 8);
			s.frameTime = 0.05f;
			// Every splash gets the same point popup prefab.
			s.pointObject = popup;
		})).ToArray();

		// The shark and mermaid share the plain splat and the wave, while the seal has its own
		// splat and no wave.
		var shark = Prefab("Shark", go =>
		{
			go.tag = "shark";
			Program.Box(go, 1.2f, 1.2f, 0.2f);
			go.AddComponent<tk2dSprite>();
			go.AddComponent<SharkChangerScript>();
			var m = go.AddComponent<SharkMoveScript>();
			m.maxUpAndDown = 0.05f;
			m.waterSplat = splat;
			m.waterWave = wave;
		});
		var seal = Prefab("Seal", go =>
		{
			go.tag = "seal";
			Program.Box(go, 1.2f, 1.2f, 0.2f);
			go.AddComponent<tk2dSprite>();
			go.AddComponent<SealChangerScript>();
			var m = go.AddComponent<SealMoveScript>();
			m.maxUpAndDown = 0.05f;
			m.waterSplat = sealSplat;
		});
		var mermaid = Prefab("Mermaid", go =>
		{
			go.tag = "mermaid";
			Program.Box(go, 1f, 1.4f, 0.2f);
			go.AddComponent<tk2dSprite>();
			go.AddComponent<MerMaidChangerScript>();
			var m = go.AddComponent<MermaidMoveScript>();
			m.maxUpAndDown = 0.05f;
			m.waterSplat = splat;
			m.waterWave = wave;
		});

		// Respawn points: 3, 7, 8 far (back row), 2, 5, 6 mid, 1 and 4 near (front row, nearest the camera).
		float[][] points = {
			new[] { -3.5f, -3.2f, 0f }, new[] { -5.5f, -0.8f, 1f }, new[] { -5f, 1.4f, 2f }, new[] { 3.5f, -3.2f, 0f },
			new[] { 0f, -0.8f, 1f }, new[] { 5.5f, -0.8f, 1f }, new[] { 0f, 1.4f, 2f }, new[] { 5f, 1.4f, 2f } };
		// Makes eight spawner objects, EnemySpawner1 to EnemySpawner8, tagged respawn.
		// EnemySpawner1, for instance, stands at (-3.5, -3.2, 0).
		for (int i = 0; i < points.Length; i++)
			Program.Obj("EnemySpawner" + (i + 1), points[i][0], points[i][1], points[i][2], "respawn");
		// The spawner receives three target prefabs: shark, seal and mermaid.
		Program.Obj("Spawner").AddComponent<WackASharkSpawner>().newTrgts = new[] { shark, seal, mermaid };

		// The gun stands at z -1, in front of every spawn point (z 0 to 2) and behind the camera
		// at -10.
		var gun = Program.Obj("WaterGun", 0, -4.4f, -1f);
		var gunScript = gun.AddComponent<WaterGunScript>();
		gunScript.character = gun.transform;
		// All three fields hold one and the same array, so replacing an element through any of
		// them changes it for all three.
		gunScript.sharkSplahes = gunScript.sealSplashes = gunScript.mermaidSplashes = splashes;
		gun.AddComponent<GunAnimation>();

		// Fill gives the popup's unset textures 100 x 100 placeholders and its unset clips
		// placeholder clips before the popup size is set.
		var popupMenu = Program.Fill(Program.Obj("WeaponPopup").AddComponent<WeaponPopup>());
		popupMenu.popWidth = 100;
		popupMenu.popHeight = 80;

		var hud = Program.Obj("HUD").AddComponent<WackDisplayScript>();
		hud.scoreText = Program.Obj("ScoreText").AddComponent<Text>();
		hud.levelText = Program.Obj("LevelText").AddComponent<Text>();
		hud.timmerText = Program.Obj("TimerText").AddComponent<Text>();

		var pause = Program.Obj("PauseMenu").AddComponent<PausedMenu>();
		pause.pausePanel = Program.Obj("PausePanel");
		pause.wpop = popupMenu;
		Program.Sounding<WackSoundManager>("WackSoundManager");
		// The status reads the HUD texts, so it shows whatever WackDisplayScript last wrote into
		// them. A time scale of 0 shows as paused.
		Program.Status = () => $"{hud.scoreText.text} | {hud.levelText.text} | time {hud.timmerText.text} | ammo {WeaponPopup.ammoNum}"
			+ (popupMenu.popEnable ? " | ammo menu open" : "") + (Time.timeScale == 0 ? " | paused" : "");
	}
}
