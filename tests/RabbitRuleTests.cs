/*
 * Pins down the rules the rabbit jobs rely on, with each case starting from RabbitScene.Fresh in
 * the constructor. The rules covered are: which tags are fired at, by level and splash state; run
 * speed per level, and when rabbits stop; points per level and tag; winning, stars and the saved
 * score; per-rabbit splashes, cues and the hut wobble; which spawner refills which tag; the
 * level-10 lifetime; the tile ladder and layout; the back button; and per-scene high scores.
 * RabbitScene.Hit applies a hit to a rabbit of the given tag, and RabbitScene.Static reads a
 * static field by name through reflection.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The rules the rabbit game's jobs rest on.</summary>
public class RabbitRuleTests
{
	public RabbitRuleTests() => RabbitScene.Fresh();

	[Theory]
	[InlineData(3, "rabbit1", true, true)]     // rabbit1 is fired at even when splashed
	[InlineData(3, "rabbit2", true, false)]    // a splashed left-hand rabbit is not
	[InlineData(3, "rabbit5", false, true)]    // every shot is aimed from the spawn point
	[InlineData(10, "rabbit1", true, false)]   // level 10: the blue catch-me rabbit's splash counts
	[InlineData(10, "rabbit2", false, true)]   // the pink one
	[InlineData(10, "rabbit4", false, false)]  // no rule for other tags at level 10
	public void ShotFollowsTheTagRulesOfTheLevel(int level, string tag, bool splashed, bool fires)
	{
		MexicanShootScript.level = level;
		Vector3 shooter = new Vector3(0, -3), spawn = new Vector3(-2, -3);
		RabbitScene.Shooter(shooter, spawn);
		var rabbit = level < 10 || tag == "rabbit4" ? RabbitScene.Rabbit(tag, new Vector3(2, 1), 10f) : RabbitScene.CatchMe(tag == "rabbit2", new Vector3(2, 1)).gameObject;
		Host.Step();
		if (rabbit.GetComponent<Rabbit1SpriteManager>() is Rabbit1SpriteManager s) s.isSplashed = splashed;
		else rabbit.GetComponent<CatchMeRabbitBlueSprite>().isSplashed = splashed;
		RabbitScene.ClickAt(rabbit.transform.position);
		Host.Step();
		var water = Host.Objects.SingleOrDefault(o => o.name == "Water(Clone)");
		Assert.Equal(fires, water != null);
		if (!fires) return;
		// The water's velocity is the unit vector from the spawn point, not the shooter, to the
		// rabbit, times 20.
		Assert.True(((rabbit.transform.position - spawn).normalized * 20 - water.GetComponent<Rigidbody>().velocity).magnitude < 1e-3f);
	}

	/// <summary>
	/// Each row gives the per-step speed of rabbit1, which runs left, and rabbit3, which runs
	/// right. At level 10 neither moves.
	/// </summary>
	[Theory]
	[InlineData(1, -0.015f, 0.012f)]
	[InlineData(9, -0.023f, 0.02f)]
	[InlineData(10, 0f, 0f)]
	public void RabbitsRunByLevelSpeed(int level, float right, float left)
	{
		MexicanShootScript.level = level;
		var r1 = RabbitScene.Rabbit("rabbit1", Vector3.zero);
		var r2 = RabbitScene.Rabbit("rabbit3", new Vector3(0, 3));
		Host.Step(10);
		Assert.Equal(10 * right, r1.transform.position.x, 4);
		Assert.Equal(10 * left, r2.transform.position.x, 4);
	}

	[Fact]
	public void RabbitsStopWhileSplashedWonFailedOrPaused()
	{
		var rabbits = new[] { RabbitScene.Rabbit("rabbit1", Vector3.zero, 10f), RabbitScene.Rabbit("rabbit6", new Vector3(0, 3), 10f) };
		Host.Step();
		// The stop conditions are tried one at a time: splashed, won, failed, paused. Each is
		// cleared before the next, so only one is ever active.
		var stops = new Action<bool>[] {
			v => Array.ForEach(rabbits, r => r.GetComponent<Rabbit1SpriteManager>().isSplashed = v),
			v => MaximoTimerScript.levelUp = v, v => MaximoTimerScript.levelFailed = v, v => MaximoTimerScript.isPaused = v };
		float[] Xs() => rabbits.Select(r => r.transform.position.x).ToArray();
		foreach (var stop in stops)
		{
			stop(true);
			var before = Xs();
			Host.Step(3);
			Assert.Equal(before, Xs());
			stop(false);
		}
		var still = Xs();
		Host.Step();
		// With every condition cleared the rabbits move again, which shows the freeze came from
		// the flags.
		Assert.NotEqual(still, Xs());
	}

	[Theory]
	[InlineData(3, "rabbit3", 1)]   // below level 6 every rabbit is a point
	[InlineData(6, "rabbit1", 2)]
	[InlineData(6, "rabbit4", 1)]
	[InlineData(8, "rabbit5", 0)]
	[InlineData(9, "rabbit5", 2)]
	[InlineData(7, "rabbit2", 2)]   // a left-hand rabbit scores as its right-hand twin
	[InlineData(8, "rabbit3", 1)]
	[InlineData(9, "rabbit6", 2)]
	[InlineData(10, "rabbit1", 0)]
	public void HitScoresByLevelAndTag(int level, string tag, int points)
	{
		MexicanShootScript.level = level;
		RabbitScene.Hit(tag);
		Assert.Equal(points, MexicanShootScript.points);
		// Every hit spawns exactly one particle, even a hit worth 0 points.
		Assert.Equal(1, RabbitScene.Count("Particle(Clone)"));
	}

	/// <summary>
	/// Elapsed 50 gives 3 stars, 80 gives 2, 100 gives 1 and 101 gives 0, the same edges the egg
	/// game uses.
	/// </summary>
	[Theory]
	[InlineData(1, 50, 3)]
	[InlineData(4, 80, 2)]
	[InlineData(9, 100, 1)]
	[InlineData(2, 101, 0)]
	public void ReachingTheCountWinsWithStarsByTimeTakenAndAddsToTheSavedScore(int level, int elapsed, int stars)
	{
		MexicanShootScript.level = level;
		// The level's count and time constants are read by name, so one row covers any level.
		MexicanShootScript.points = (int)RabbitScene.Static(typeof(MexicanConstatntScript), $"level{level}NumRabbits") - 1;
		MaximoTimerScript.secondsLeft = (int)RabbitScene.Static(typeof(MexicanConstatntScript), $"level{level}Time") - elapsed;
		MexicanStorage.setScore(5);
		RabbitScene.Hit("rabbit1");
		Assert.True(MaximoTimerScript.levelUp);
		Assert.Equal(stars, MaximoTimerScript.numOfStars);
		Assert.Equal(stars, typeof(MexicanStorage).GetMethod($"getLevel{level}Star").Invoke(null, null));
		// The saved score grows by the level's final points.
		Assert.Equal(5 + MexicanShootScript.points, MexicanStorage.getScore());
	}

	[Fact]
	public void AHitShortOfTheCountNeitherWinsNorSaves()
	{
		// Two short, so one hit still leaves the count one short.
		MexicanShootScript.points = MexicanConstatntScript.level1NumRabbits - 2;
		MexicanStorage.setScore(5);
		RabbitScene.Hit("rabbit1");
		Assert.False(MaximoTimerScript.levelUp);
		Assert.Equal(5, MexicanStorage.getScore());
	}

	[Fact]
	public void RabbitsSplashedTogetherEachPlayTheirOwnSplashAndScore()
	{
		var rabbits = new[] { "rabbit1", "rabbit3", "rabbit5" }.Select((t, i) => RabbitScene.Rabbit(t, new Vector3(2 * i, 2))).ToArray();
		Host.Step();
		foreach (var r in rabbits) r.GetComponent<Rabbit1SpriteManager>().isSplashed = true;
		Host.Step(4);   // splash frame 1 comes on steps 1 and 4
		Assert.All(rabbits, r => Assert.False(r));
		// Splashed together, each rabbit scores its own point.
		Assert.Equal(3, MexicanShootScript.points);

		RabbitScene.Fresh(10);
		var catchMe = new[] { RabbitScene.CatchMe(false, Vector3.zero), RabbitScene.CatchMe(true, new Vector3(3, 0)) };
		Host.Step(10);
		foreach (var r in catchMe) r.isSplashed = true;
		Host.Step(3);
		Assert.All(catchMe, r => Assert.False(r));
		// At level 10, both catch-me colours score one point each when splashed.
		Assert.Equal(2, MexicanShootScript.points);
	}

	[Fact]
	public void AHitRaisesItsLevelsCueWhichPlaysOnce()
	{
		MexicanShootScript.level = 3;
		RabbitScene.Sounds<MaximoInGameMusicManager>();
		RabbitScene.Hit("rabbit4");
		Host.Step(3);
		Assert.Equal(new[] { "level3TurtleHeeHeeClip" }, Host.Played);
	}

	[Fact]
	public void WobbleStartsWhenAHitRabbitIsRemovedAndStopsOnAClickAnywhere()
	{
		RabbitScene.Shooter(new Vector3(0, -3), new Vector3(0, -3));
		var hut = Make.Object("Hut").AddComponent<MaximoWobbleScript>();
		RabbitScene.Hit("rabbit1");
		Assert.True(MaximoWobbleScript.wobbleNow);
		Host.Step(3);
		Assert.NotEqual(0f, hut.transform.eulerAngles.z);
		Input.Click(5, 5);   // nothing there
		Host.Step();
		Assert.False(MaximoWobbleScript.wobbleNow);
		Host.Step();
		Assert.Equal(0f, hut.transform.eulerAngles.z);
		// The click that stops the wobble fires no water.
		Assert.Equal(0, RabbitScene.Count("Water(Clone)"));
	}

	[Fact]
	public void HitsAndTheBoundsAskEachRabbitsOwnSpawnerForANewOne()
	{
		// For each tag, both a hit and a stray tagged object reaching the bound at (8, 0) raise
		// only that tag's spawner flag. The flag is reset before the next check.
		RabbitScene.Bound(new Vector3(8, 0));
		foreach (var (tag, spawner) in RabbitScene.SpawnerOf)
		{
			RabbitScene.Hit(tag);
			Assert.Equal(new[] { spawner }, RabbitScene.SpawnerOf.Select(p => p.spawner).Where(t => (bool)RabbitScene.Static(t, "spawnRabbit")));
			spawner.GetField("spawnRabbit").SetValue(null, false);
			var stray = Make.Object("Stray", tag, new Vector3(8, 0));
			stray.AddComponent<Collider>();
			Host.Step();
			Assert.False(stray);
			Assert.Equal(new[] { spawner }, RabbitScene.SpawnerOf.Select(p => p.spawner).Where(t => (bool)RabbitScene.Static(t, "spawnRabbit")));
			spawner.GetField("spawnRabbit").SetValue(null, false);
		}
	}

	[Fact]
	public void AtLevel10ASpawnerPutsOutItsNextRabbitOnceItsLastIsGoneAfter1_6sOrAHit()
	{
		RabbitScene.Fresh(10);
		RabbitScene.Shooter(new Vector3(0, -3), new Vector3(0, -3));
		var spawner = Make.Object("Spawner", "Untagged", new Vector3(2, 1)).AddComponent<LeftRabbitSpawnerScript>();
		spawner.rabbit = Host.Prefab(RabbitScene.CatchMe(true, Vector3.zero).gameObject);
		Host.Step();
		var first = Host.Objects.Single(o => o.name == "CatchMe(Clone)");
		// 81 steps, 1.62 s, pass the 1.6 s lifetime, and the spawner has put out the next rabbit.
		Host.Step(81);
		Assert.False(first);
		var second = Host.Objects.Single(o => o.name == "CatchMe(Clone)");
		RabbitScene.ClickAt(second.transform.position);
		for (int i = 0; i < 40 && second; i++) Host.Step();
		Assert.False(second);
		Assert.Equal(1, MexicanShootScript.points);
		Host.Step();
		// After the hit, the spawner replaces the rabbit on the next step, keeping one at a time.
		Assert.Equal(1, RabbitScene.Count("CatchMe(Clone)"));
	}

	[Theory]
	[InlineData("rabbit1", 4, "missedMeR1L4")]
	[InlineData("rabbit2", 10, "missedMeR2L10")]
	[InlineData("rabbit5", 2, null)]
	public void OnlyRabbit1AndRabbit2RaiseAMissedMeLineForTheLevel(string tag, int level, string line)
	{
		MexicanShootScript.level = level;
		// A stray touching the bound at the origin raises a missed-me flag only for rabbit1 and
		// rabbit2.
		RabbitScene.Bound(Vector3.zero);
		Make.Object("Stray", tag).AddComponent<Collider>();
		Host.Step();
		Assert.Equal(line == null ? new string[0] : new[] { line }, RabbitScene.Raised(typeof(RabbitSoundManager)));
	}

	[Fact]
	public void Level10RabbitsAreGoneAfter1_6s()
	{
		RabbitScene.Fresh(10);
		var rabbits = new[] { RabbitScene.CatchMe(false, Vector3.zero).gameObject, RabbitScene.CatchMe(true, new Vector3(3, 0)).gameObject };
		Host.Step(80);   // to 1.58 s
		Assert.All(rabbits, r => Assert.True(r));
		// The 81st step passes 1.6 s and removes both rabbits.
		Host.Step();
		Assert.All(rabbits, r => Assert.False(r));
	}

	[Theory]
	[InlineData(0, 1)]
	[InlineData(5, 5)]
	[InlineData(10, 10)]
	[InlineData(11, 0)]   // outside the ladder every tile stays locked
	public void ProgressUnlocksTheLevelTilesUpToIt(int completed, int unlocked)
	{
		MexicanStorage.setLevelCompleted(completed);
		RabbitScene.LevelMenu();
		Host.Step();
		Assert.Equal(10 - unlocked, Host.Drawn.Count(d => d.texture == "levelLock"));
		Assert.Equal(3 * unlocked, Host.Drawn.Count(d => d.texture == "blankStarTexture"));
	}

	[Fact]
	public void LockedLevel1TileIsDrawnUnderItsLockInItsColumn()
	{
		MexicanStorage.setLevelCompleted(11);
		RabbitScene.LevelMenu();
		Host.Step();
		float X(string texture) => Host.Drawn.First(d => d.texture == texture).rect.x;
		// The locked level 1 tile shares an x with its lock and with level 4's tile, so it stays
		// in its column.
		Assert.Equal(X("levelLock"), X("level1Background"));
		Assert.Equal(X("level4Background"), X("level1Background"));
	}

	[Fact]
	public void BackButtonGoesThroughTheLoadingSceneToTheMainSceneAtOnce()
	{
		MaximoLoadingScript.level3Loading = true;   // left from an earlier trip
		Host.RegisterScene("MaximoLoadingScene", 3, () => Make.Object("Loader").AddComponent<MaximoLoadingScript>());
		RabbitScene.LevelMenu();
		Host.Step();
		Input.Click(1155, 210);   // back button: x 1105..1205, y 485..535 from the top
		Host.Step(2);
		// The stale level flag is ignored: the back path loads the main scene right after the
		// loading scene.
		Assert.Equal(new[] { "MaximoLoadingScene", "MaximoMainScene" }, Host.ScenesLoaded);
	}

	[Fact]
	public void HighScoreIsKeptPerSceneAndClearAllDataEmptiesTheSave()
	{
		Host.RegisterScene("A", 1, () => { });
		Host.RegisterScene("B", 2, () => { });
		Host.LoadScene("A");
		MexicanStorage.updateScore(50);
		MexicanStorage.updateScore(30);
		Host.LoadScene("B");
		MexicanStorage.updateScore(20);
		MexicanStorage.setScore(9);
		// Each scene keeps its own highest updateScore under its own key. 30 doesn't lower A's 50,
		// and setScore leaves high scores alone.
		Assert.Equal((50, 20), (PlayerPrefs.GetInt("A_highscore"), PlayerPrefs.GetInt("B_highscore")));
		MexicanStorage.ClearAllData();
		// After ClearAllData, both A's high score and the saved score read 0.
		Assert.Equal((0, 0), (PlayerPrefs.GetInt("A_highscore"), MexicanStorage.getScore()));
	}
}
