/*
 * Runs one end-to-end case per egg-catcher job. Each case resets with EggKit.Fresh, builds the
 * objects a scene would hold, steps frames with Host.Step and checks what was drawn, played,
 * loaded, moved or saved. The screen is 1280×720 unless a case sizes it otherwise. Input.Click
 * counts y from the bottom, which is why some clicks are written as 720 minus a distance from the
 * top.
 */
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

/// <summary>One test per egg-catcher job, through the game's own scripts.</summary>
public class EggJobTests
{
	/// <summary>
	/// The first step draws the splash over the whole screen, and the second loads MainScene, build
	/// index 1.
	/// </summary>
	[Fact]
	public void SplashDrawsFullScreenAndLoadsMainScene()
	{
		EggKit.Fresh();
		Host.RegisterScene("MainScene", 1, () => Make.Object("Main"));
		Make.Object("Splash").AddComponent<NextSplash>().splashBg = Make.Texture("splash");
		Host.Step();
		Assert.Contains((new Rect(0, 0, 1280, 720), "splash"), Host.Drawn);
		Host.Step();
		Assert.Equal("MainScene", Host.ScenesLoaded[0]);
		Assert.NotNull(GameObject.Find("Main"));
	}

	[Fact]
	public void CharacterSelectDrawsBackgroundAndStartLoadsScene2()
	{
		EggKit.Fresh();
		Make.Object("Select").AddComponent<CharacterSelect>().characterSelectTexture = Make.Texture("chars");
		Host.Step();
		Assert.Contains((new Rect(0, 0, 1280, 720), "chars"), Host.Drawn);
		Assert.Empty(Host.ScenesLoaded);
		// Written as 720 - 240 so the click lands 240 px from the top of the screen.
		Input.Click(646, 720 - 240);
		Host.Step();
		Assert.Equal(new[] { "2" }, Host.ScenesLoaded);
	}

	[Fact]
	public void LevelSelectShowsProgressAndTapLoadsLoadingScene()
	{
		EggKit.Fresh();
		PlayerPrefs.SetInt("EggLevelCompleted", 5);
		PlayerPrefs.SetInt("EggLevel2Star", 2);
		var music = EggKit.LevelSelect().GetComponent<AudioSource>();
		music.clip = Make.Clip("menu");
		music.Play();
		Host.Step();
		var drawn = Host.Drawn.Select(d => d.texture).ToList();
		Assert.Equal(5, drawn.Count(t => t == "lock"));
		Assert.All(Enumerable.Range(1, 5), i => Assert.Contains($"level{i}", drawn));
		// Five open tiles draw 15 stars. Only level 2 has saved stars, so 2 are filled and 13
		// blank.
		Assert.Equal((2, 13), (drawn.Count(t => t == "filled"), drawn.Count(t => t == "blank")));

		EggKit.Tap("level5");
		Assert.Equal(5, EggSpawner.level);
		Assert.False(music.isPlaying);
		Assert.Equal("pick5", Host.Played.Last());
		// Level 5 raises the second group's loading flag, which the loading scene acts on.
		Assert.True(LoadingScript.levelIndian2Loading);
		// No scene loads through 120 steps; by 130 the loading scene has loaded.
		Host.Step(120);
		Assert.Empty(Host.ScenesLoaded);
		Host.Step(10);
		Assert.Equal(new[] { "LoadingScene" }, Host.ScenesLoaded);
	}

	[Fact]
	public void LoadingLoadsTheFlaggedLevelGroup()
	{
		EggKit.Fresh();
		// The third flag makes the loading script load the level 7–10 scene.
		LoadingScript.levelIndian3Loading = true;
		Make.Object("Loading").AddComponent<LoadingScript>();
		Host.Step();
		Assert.Equal(new[] { "Level7to10Scene" }, Host.ScenesLoaded);
	}

	[Fact]
	public void EggDropsNineTenthsIntoTheHensEggClip()
	{
		EggKit.Fresh();
		var s = EggKit.Hen("Egg1", 5f, 1f);
		var hen = s.transform.parent.GetComponent<Animation>();
		// At step 49 the hen's egg clip hasn't started, and by step 90 it has, yet no egg exists.
		// The drop waits until 0.9 of the clip, and by step 100 the egg sits at (2, 3, 0).
		Host.Step(49);
		Assert.False(hen.IsPlaying("egg"));
		Host.Step(41);
		Assert.True(hen.IsPlaying("egg"));
		Assert.Equal(0, EggKit.Count("Egg1(Clone)"));
		Host.Step(10);
		var egg = GameObject.Find("Egg1(Clone)");
		Assert.Equal(new Vector3(2, 3, 0), egg.transform.position);
	}

	[Fact]
	public void CatchingToTheGoalSavesStarsAndScore_PlayerHeldInBounds()
	{
		EggKit.Fresh();
		PlayerPrefs.SetInt("EggScore", 100);
		// 17 plus Egg1's 3 is 20, level 1's goal. With 70 of 100 s left, 30 s were taken, which
		// earns 3 stars, and the saved EggScore grows from 100 to 120.
		PlayerMovement.score = 17;
		TimerScript.secondsLeft = 70;
		var p = EggKit.Player();
		var egg = EggKit.Catch("Egg1");
		Assert.True(egg == null);
		Assert.Equal(20, PlayerMovement.score);
		Assert.True(TimerScript.levelUp);
		Assert.Equal(3, TimerScript.numOfStars);
		Assert.Equal(3, PlayerPrefs.GetInt("EggLevel1Star"));
		Assert.Equal(120, PlayerPrefs.GetInt("EggScore"));

		// An out-of-range position is held in bounds: y is raised to the lower limit, z is forced
		// to EggKit.Z, and x is kept.
		p.transform.position = new Vector3(1, -20, -50);
		Host.Step();
		Assert.Equal(new Vector3(1, -12.09093f, EggKit.Z), p.transform.position);
	}

	[Fact]
	public void EggGoesAfter200StepsAndTheCatcherRemovesWhatEnters()
	{
		EggKit.Fresh();
		var egg = EggKit.Egg("Egg1", new Vector3(-5, 0, 0), life: true);
		var catcher = Make.Object("Catcher", "Untagged", new Vector3(5, -1, 0)).AddComponent<EggCatcherScript>();
		var box = catcher.gameObject.AddComponent<Collider>();
		box.isTrigger = true;
		box.size = new Vector3(4, 1, 1);
		var falling = EggKit.Egg("Egg2", new Vector3(5, 0, 0), gravity: true);
		// The falling egg drops into the catcher's trigger box within 30 steps and is removed.
		Host.Step(30);
		Assert.True(falling == null);
		// The egg with a lifetime survives 199 steps and is gone on step 200, which is 4 s.
		Host.Step(169);
		Assert.False(egg == null);
		Host.Step();
		Assert.True(egg == null);
	}

	[Fact]
	public void TimerCountsTheLevelsTimeDown()
	{
		EggKit.Fresh();
		EggSpawner.level = 2;
		Make.Object("Clock").AddComponent<TimerScript>();
		Host.Step(50);
		// 50 steps take 1 s off level 2's 120 s clock.
		Assert.Equal(119f, TimerScript.secondsLeft, 3);
		Assert.False(TimerScript.levelFailed);
	}

	[Fact]
	public void MusicPlaysTheLevelsTrack()
	{
		EggKit.Fresh();
		EggSpawner.level = 3;
		var go = Make.Object("Music");
		var src = go.AddComponent<AudioSource>();
		go.AddComponent<MusicManager>().level3AudioClip = Make.Clip("track3");
		Host.Step(3);
		Assert.Equal(new[] { "track3" }, Host.Played);
		Assert.True(src.isPlaying && src.loop);
		// The level's track loops at 0.75 volume.
		Assert.Equal(0.75f, src.volume);
	}

	[Fact]
	public void CharacterPartsTakeTheirMaterialsAndTheBodyCrossFades()
	{
		EggKit.Fresh();
		var mats = new[] { new Material { name = "m0" }, new Material { name = "m1" }, new Material { name = "m2" } };
		TurbanScript.turbanNum = 2;
		FaceScript.faceNum = 1;
		Renderer Part<T>(System.Action<T> set) where T : MonoBehaviour
		{
			var go = Make.Object(typeof(T).Name);
			set(go.AddComponent<T>());
			return go.AddComponent<Renderer>();
		}
		var turban = Part<TurbanScript>(t => t.turbanMats = mats);
		var face = Part<FaceScript>(f => f.mats1 = mats);
		var eye = Part<EyeScript>(e => e.eyemats = mats);
		var body = Make.Object("Body").AddComponent<Animation>();
		foreach (var n in new[] { "idle", "move", "move2" }) body.AddClip(new AnimationClip { name = n, loop = true }, n);
		body.gameObject.AddComponent<PlayerAnimationScript>();
		PlayerAnimationScript.playerAnimationName = "move2";
		Host.Step();
		// Each part takes the material at its static index: turban 2 gives m2, face 1 gives m1,
		// and the eye, with no index set, gives m0.
		Assert.Equal(new[] { "m2", "m1", "m0" }, new[] { turban, face, eye }.Select(r => r.material.name));
		Assert.True(body.IsPlaying("move2"));
	}

	[Fact]
	public void SceneryMovesAndAnimates()
	{
		EggKit.Fresh();
		var bird = Make.Object("Bird").AddComponent<BirdMovementScript>();
		var frames = new[] { Make.Texture("f0"), Make.Texture("f1") };
		var flap = Make.Object("Flap").AddComponent<Renderer>();
		var sprite = flap.gameObject.AddComponent<BirdSpriteScript>();
		sprite.frames = frames;
		sprite.frameTime = 0.1f;
		var cloud = Make.Object("Cloud").AddComponent<Renderer>();
		cloud.gameObject.AddComponent<CloudMove>();
		var ship = Make.Object("Ship").AddComponent<ShipScript>();
		Host.Step(8);
		// 8 steps at 0.02 s are 0.16 s. With a 0.1 s frame time the sprite has moved to its second
		// frame.
		Assert.Equal(-0.24f, bird.transform.position.x, 4);
		Assert.Same(frames[1], flap.material.mainTexture);
		Assert.Equal(0.05f * 0.14f, ((Vector2)cloud.material.values["_MainTex_Offset"]).x, 4);
		Assert.Equal(0.4f, ship.transform.position.x, 2);
		Assert.Equal(2.8f, ship.transform.position.y, 4);
		Assert.Equal(0.8f, ship.transform.eulerAngles.z, 2);
	}

	[Fact]
	public void DrunkEffectSwingsItsAngleOnTheCameraImage()
	{
		EggKit.Fresh();
		var fx = Make.Camera().gameObject.AddComponent<DrunkEffect>();
		Host.Step(25);
		var mat = (Material)typeof(ImageEffectBase).GetProperty("material", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(fx);
		// 25 steps are 0.5 s, so the angle is sin(0.5)·40. The material is read through the base
		// class's non-public property.
		Assert.Equal(Mathf.Sin(0.5f) * 40f, (float)mat.values["_Angle"], 3);
	}

	[Fact]
	public void QuitScreenButtonQuits()
	{
		EggKit.Fresh();
		var s = Make.Object("Quit").AddComponent<TestScene1>();
		s.screenBg = Make.Texture("bg");
		s.buttonBg = Make.Texture("button", 200, 100);
		Host.Step();
		Assert.False(Host.QuitRequested);
		// The click at the screen centre hits the button.
		Input.Click(640, 360);
		Host.Step();
		Assert.True(Host.QuitRequested);
	}

	[Fact]
	public void DragMovesTheTouchedObjectAlongThePlane()
	{
		EggKit.Fresh();
		Make.Camera();
		var table = Make.Object("Table");
		table.transform.rotation = Quaternion.Euler(-90, 0, 0);
		table.AddComponent<DragObject>();
		var crate = Make.Object("Crate");
		crate.AddComponent<Collider>();
		Input.Touch(640, 360, TouchPhase.Began);
		Host.Step();
		// The touch moves 72 px right and 36 px up, which carries the crate to (1, 0.5, 0). That
		// matches the splat test, where world (1, 0.5) is screen (712, 396).
		Input.Touch(640 + 72, 360 + 36, TouchPhase.Moved);
		Host.Step();
		Assert.Equal(new Vector3(1, 0.5f, 0), crate.transform.position);
	}
}
