/*
 * Drives the rabbit game's jobs end to end through the scripts a scene would hold. Each case
 * builds a level menu, shooter, rabbits, spawners, sound managers or storage, then steps frames.
 * It checks statics such as MexicanShootScript.points, the MaximoTimerScript flags and
 * MexicanStorage values, alongside Host's records of drawn textures, played clips and loaded
 * scenes. Sound managers play a clip once its static request flag is raised. Clicks go either
 * through RabbitScene.ClickAt with a world position or through Input.Click with screen pixels
 * counted from the bottom.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The rabbit game's jobs, each through the scripts as a scene joins them.</summary>
public class RabbitJobTests
{
	/// <summary>
	/// xUnit builds a new instance for each case, so Fresh runs before every one of them.
	/// </summary>
	public RabbitJobTests() => RabbitScene.Fresh();

	[Fact]
	public void LevelSelect_TapOnAnUnlockedTileStartsThatLevelAndLoadsTheLoadingScene2_5sLater()
	{
		// Completed 3 opens tiles 1–3 and leaves 7 locks. Level 2's 2 saved stars are the only
		// filled ones.
		MexicanStorage.setLevelCompleted(3);
		MexicanStorage.setLevel2Star(2);
		RabbitScene.LevelMenu();
		Host.Step();
		// All ten tile backgrounds are drawn, locked or not, apart from the menu's own background.
		Assert.Equal(10, Host.Drawn.Count(d => d.texture.EndsWith("Background") && d.texture.StartsWith("level") && d.texture != "levelSelectBackground"));
		Assert.Equal(7, Host.Drawn.Count(d => d.texture == "levelLock"));
		Assert.Equal(2, Host.Drawn.Count(d => d.texture == "filledStarTexture"));
		Input.Click(486, 720 - 114);   // tile 2: x 386..586, y 54..174 from the top
		Host.Step();
		Assert.Equal(2, MexicanShootScript.level);
		Assert.True(MaximoLoadingScript.level2Loading);
		Assert.Equal(new[] { "level2Selected" }, Host.Played);
		// For 2.4 s only the loading screen is drawn and no scene loads. By 130 steps the loading
		// scene has loaded.
		Host.Step(120);
		Assert.Equal("loadingScreen", Host.Drawn.Single().texture);
		Assert.Empty(Host.ScenesLoaded);
		Host.Step(10);
		Assert.Equal(new[] { "MaximoLoadingScene" }, Host.ScenesLoaded);
	}

	[Fact]
	public void Loading_LoadsTheSceneOfTheFlagThatWasSet()
	{
		MaximoLoadingScript.level10Loading = true;
		Make.Object("Loader").AddComponent<MaximoLoadingScript>();
		Host.Step();
		Assert.Equal(new[] { "MaximoLevel10Scene" }, Host.ScenesLoaded);
	}

	[Fact]
	public void Shoot_AClickOnARabbitFiresWaterFromTheSpawnPointThatSplashesIt()
	{
		RabbitScene.Shooter(new Vector3(0, -4), new Vector3(0, -3));
		var rabbit = RabbitScene.Rabbit("rabbit1", new Vector3(0, 1), 10f);
		Host.frameTime = 0.04f;   // two physics steps a frame: still one shot a click
		Host.Step();
		RabbitScene.ClickAt(rabbit.transform.position);
		Host.Step();
		var water = Host.Objects.Single(o => o.name == "Water(Clone)");
		// The water starts at the spawn point's height of -3, not the shooter's -4.
		Assert.Equal(-3f, water.transform.position.y, 2);
		Host.Step(12);
		// Within 12 steps the water reaches the rabbit and marks it splashed.
		Assert.True(rabbit.GetComponent<Rabbit1SpriteManager>().isSplashed);
	}

	[Fact]
	public void Aim_TurnsTowardThePointerAndFiresAForceDrivenShot()
	{
		Make.Camera();
		Make.Object("SpawnPoint", "Untagged", new Vector3(0, -3));
		var gun = Make.Object("Gun", "Untagged", new Vector3(0, -3)).AddComponent<MexicanShootProjectileScript>();
		// The gun is its own target, so it is the gun's transform that turns toward the pointer.
		gun.target = gun.transform;
		var shot = Make.Object("Shot");
		shot.AddComponent<Rigidbody>();
		shot.AddComponent<Collider>().size = new Vector3(0.2f, 0.2f, 0.2f);
		gun.waterProjectile = Host.Prefab(shot);
		Make.Object("Rabbit", "rabbit1", new Vector3(3, 0)).AddComponent<Collider>();
		Host.frameTime = 0.04f;   // two physics steps a frame: still one shot a click
		RabbitScene.ClickAt(new Vector3(3, 0));
		Host.Step();
		Assert.Equal(315f, gun.transform.eulerAngles.z, 2);   // up axis toward the pointer, 45° right of straight up
		var body = Host.Objects.Single(o => o.name == "Shot(Clone)").GetComponent<Rigidbody>();
		Assert.False(body.useGravity);
		Assert.True((body.velocity - new Vector3(0.8f, 0.8f, 0) / (float)Math.Sqrt(2)).magnitude < 1e-4f);   // 2000 * 0.02 s of force for one step, from the spawn point to the hit
	}

	[Fact]
	public void RabbitRun_MovesByLevelSpeedAndAHitStartsTheAnimationAndTheWetlandSplash()
	{
		RabbitScene.Fresh(5);
		var rabbit = RabbitScene.Rabbit("rabbit1", Vector3.zero, 10f);
		rabbit.GetComponent<Rabbit1MovementScript>().wetlandSplash = Host.Prefab(Make.Object("Wetland"));
		Host.Step(10);
		// At level 5, ten steps carry rabbit1 to -0.19, which is -0.019 per step.
		Assert.Equal(-0.19f, rabbit.transform.position.x, 4);
		// The water is placed under the rabbit and rising, so it meets the rabbit within 5 steps.
		var water = Make.Object("Water", "Untagged", new Vector3(-0.19f, -1.5f));
		water.AddComponent<Collider>();
		water.AddComponent<Rigidbody>().velocity = new Vector3(0, 10, 0);
		water.GetComponent<Rigidbody>().useGravity = false;
		Host.Step(5);
		Assert.True(Rabbit1SpriteManager.startAnimation);
		var splash = Host.Objects.Single(o => o.name == "Wetland(Clone)");
		// The wetland splash takes the water's x and y with z fixed at -46.
		Assert.Equal(new Vector3(water.transform.position.x, water.transform.position.y, -46f), splash.transform.position);
		float x = rabbit.transform.position.x;
		Host.Step(3);
		// Once hit, the rabbit stops running.
		Assert.Equal(x, rabbit.transform.position.x);
	}

	[Fact]
	public void SplashAndScore_AShotLeftRabbitFlipsScoresWinsAndIsReplacedByItsSpawner()
	{
		RabbitScene.Fresh(2);
		RabbitScene.Shooter(new Vector3(0, -3), new Vector3(0, -3));
		RabbitScene.Sounds<MaximoInGameMusicManager>();
		var spawner = Make.Object("LeftSpawner", "Untagged", new Vector3(-2, 1)).AddComponent<LeftRabbitSpawnerScript>();
		spawner.rabbit = Host.Prefab(RabbitScene.Rabbit("rabbit2", Vector3.zero));
		MexicanStorage.setScore(30);
		Host.Step(2);
		// The points are one short of level 2's count, and the clock is set to 40 s taken.
		MexicanShootScript.points = MexicanConstatntScript.level2NumRabbits - 1;
		MaximoTimerScript.secondsLeft = MexicanConstatntScript.level2Time - 40;
		var rabbit = Host.Objects.Single(o => o.name == "Rabbit(Clone)");
		var look = rabbit.GetComponent<Renderer>();
		RabbitScene.ClickAt(rabbit.transform.position);
		// Steps until the rabbit is destroyed, giving up after 40 steps.
		for (int i = 0; i < 40 && rabbit; i++) Host.Step();
		Assert.False(rabbit);
		Assert.Equal("splash1", look.material.mainTexture.name);
		Assert.Equal(1, RabbitScene.Count("Particle(Clone)"));
		// The final hit brings points to level 2's count of 12 and wins. 40 s taken earns 3 stars,
		// and the saved score becomes 30 + 12 = 42.
		Assert.Equal((12, true, 3, 42), (MexicanShootScript.points, MaximoTimerScript.levelUp, MexicanStorage.getLevel2Star(), MexicanStorage.getScore()));
		Assert.True(MaximoWobbleScript.wobbleNow);
		Assert.Equal(new[] { "level2TurtleHeeHeeClip" }, Host.Played);
		Host.Step();
		// On the next step the left spawner puts a new rabbit at its own position.
		Assert.Equal(new Vector3(-2, 1, 0), Host.Objects.Single(o => o.name == "Rabbit(Clone)").transform.position);
	}

	[Fact]
	public void Spawners_EachPutsOutARabbitAtItsPlaceAtStartAndWhenAsked()
	{
		for (int i = 0; i < 6; i++)
		{
			var go = Make.Object("Spawner", "Untagged", new Vector3(i, 3));
			// The spawner type is only known at run time, so AddComponent<T> is built and called
			// through reflection.
			var sp = (RabbitSpawner)typeof(GameObject).GetMethod("AddComponent").MakeGenericMethod(RabbitScene.SpawnerOf[i].spawner).Invoke(go, null);
			sp.rabbit = Host.Prefab(Make.Object("R" + i));
		}
		Host.Step(2);
		// Raising each spawner type's static spawnRabbit flag asks for one more rabbit, so each
		// place ends up with two clones.
		foreach (var (_, t) in RabbitScene.SpawnerOf) t.GetField("spawnRabbit").SetValue(null, true);
		Host.Step(2);
		for (int i = 0; i < 6; i++)
			Assert.Equal(2, Host.Objects.Count(o => o.name == $"R{i}(Clone)" && o.transform.position == new Vector3(i, 3, 0)));
	}

	[Fact]
	public void MissedRabbit_ARabbitLeavingTheFieldIsReplacedAndSaysMissedMe()
	{
		RabbitScene.Fresh(3);
		RabbitScene.Sounds<RabbitSoundManager>();
		// The field edge sits left of the right spawner, in the path of rabbit1, which runs left.
		RabbitScene.Bound(new Vector3(-3, 0));
		var spawner = Make.Object("RightSpawner", "Untagged", new Vector3(-1.5f, 0)).AddComponent<RightRabbitSpawnerScript>();
		spawner.rabbit = Host.Prefab(RabbitScene.Rabbit("rabbit1", Vector3.zero));
		Host.Step(2);
		var first = Host.Objects.Single(o => o.name == "Rabbit(Clone)");
		Host.Step(40);
		Assert.False(first);
		// The rabbit that left is destroyed and exactly one replacement stands.
		Assert.Equal(1, RabbitScene.Count("Rabbit(Clone)"));
		// The missed-me clip is chosen by the rabbit's tag and the level.
		Assert.Equal(new[] { "missedMeR1L3Clip" }, Host.Played);
	}

	[Fact]
	public void CatchMe_BobsPlaysItsIntroAndAShotOneScoresAndWinsLevel10()
	{
		RabbitScene.Fresh(10);
		RabbitScene.Shooter(new Vector3(0, -3), new Vector3(0, -3));
		var blue = RabbitScene.CatchMe(false, new Vector3(0, 1));
		Host.Step(10);
		// The catch-me rabbit bobs above its start and shows an intro frame.
		Assert.True(blue.transform.position.y > 1.01f);
		Assert.Equal("intro5", blue.GetComponent<Renderer>().material.mainTexture.name);
		MexicanShootScript.points = MexicanConstatntScript.level10NumRabbits - 1;
		MaximoTimerScript.secondsLeft = MexicanConstatntScript.level10Time - 90;
		RabbitScene.ClickAt(blue.transform.position);
		Host.Step(20);
		Assert.False(blue);
		// The hit brings points to level 10's count of 15. 90 s taken earns 1 star, and the score,
		// empty after Fresh, becomes 15.
		Assert.Equal((15, true, 1, 15), (MexicanShootScript.points, MaximoTimerScript.levelUp, MexicanStorage.getLevel10Star(), MexicanStorage.getScore()));
		Assert.True(MaximoInGameMusicManager.playLevel10TurtleHeeHee);
	}

	[Fact]
	public void ClockCountsDownStandsStillWhilePausedAndFailsAt0_WobbleRocksAndRests()
	{
		RabbitScene.Fresh(2);
		Make.Object("Clock").AddComponent<MaximoTimerScript>();
		var hut = Make.Object("Hut").AddComponent<MaximoWobbleScript>();
		Host.Step(50);
		// 50 steps take 1 s off 120. While paused, the clock stands still and the wobbling hut
		// tilts.
		Assert.Equal(119f, MaximoTimerScript.secondsLeft, 3);
		MaximoTimerScript.isPaused = MaximoWobbleScript.wobbleNow = true;
		Host.Step(10);
		Assert.Equal(119f, MaximoTimerScript.secondsLeft, 3);
		Assert.NotEqual(0f, hut.transform.eulerAngles.z);
		MaximoTimerScript.isPaused = MaximoWobbleScript.wobbleNow = false;
		MaximoTimerScript.secondsLeft = 0.03f;
		// From 0.03 s two steps cross zero, so the clock clamps to 0 and fails. With the wobble
		// off, the hut is back at angle 0.
		Host.Step(2);
		Assert.Equal((true, 0f, 0f), (MaximoTimerScript.levelFailed, MaximoTimerScript.secondsLeft, hut.transform.eulerAngles.z));
	}

	[Fact]
	public void Cues_EachRequestIsPlayedOnce()
	{
		RabbitScene.Sounds<MaximoInGameMusicManager>();
		RabbitScene.Sounds<RabbitSoundManager>();
		MaximoInGameMusicManager.playLevel4TurtleHeeHee = RabbitSoundManager.missedMeR2L7 = true;
		Host.Step(3);
		// Both raised flags produce their clip exactly once in three steps.
		Assert.Equal(new[] { "level4TurtleHeeHeeClip", "missedMeR2L7Clip" }, Host.Played);
	}

	[Fact]
	public void WetlandSplash_PlaysItsFramesAndGoes()
	{
		var splash = Make.Object("Wetland");
		var look = splash.AddComponent<Renderer>();
		var s = splash.AddComponent<WetlandSplashSpriteManager>();
		s.frames = Enumerable.Range(0, 5).Select(i => Make.Texture("wet" + i)).ToArray();
		s.frameTime = 0.09f;   // one frame every 5 steps
		Host.Step(20);
		// After 20 steps the fourth of five frames shows, and one more step destroys the splash.
		Assert.Equal("wet3", look.material.mainTexture.name);
		Host.Step();
		Assert.False(splash);

		var again = Make.Object("Wetland");
		again.AddComponent<Renderer>();
		var t = again.AddComponent<WetlandSplashSpriteManager>();
		(t.frames, t.frameTime) = (s.frames, s.frameTime);
		Host.Step(7);
		WetlandSplashSpriteManager.startAnimation = true;   // it restarts once, then plays on
		Host.Step(30);
		// Restarting the animation once at step 7 still lets it finish within the next 30 steps.
		Assert.False(again);
	}

	[Fact]
	public void Save_KeepsProgressAndTheScenesHighScoreAndLoadsThemAtStart()
	{
		MexicanStorage.setScore(40);
		MexicanStorage.setPlayerNum(1);
		MexicanStorage.setGameName("Maximo");
		MexicanStorage.setCharBought(2);
		MexicanStorage.setLevelCompleted(4);
		MexicanStorage.setLevel3Star(2);
		Host.RegisterScene("MaximoLevel2Scene", 5, () => Make.Object("Save").AddComponent<MexicanStorage>());
		// Loading the scene creates the storage component, which reads the save when it starts.
		Host.LoadScene("MaximoLevel2Scene");
		MexicanStorage.updateScore(70);
		// The statics are cleared before the step, so the asserted values can only come from the
		// save.
		RabbitScene.ClearStatics();
		Host.Step();
		// The high score of 70 is the one updateScore stored for this scene.
		Assert.Equal((40, 1, "Maximo", 2, 70, 4), (MexicanStorage.player_score, MexicanStorage.player_number, MexicanStorage.name_of_game,
			MexicanStorage.character_bought, MexicanStorage.highest_score, MexicanStorage.level_completed));
		Assert.Equal(2, MexicanStorage.getLevel3Star());
	}
}
