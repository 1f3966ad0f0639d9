/*
 * Pins down the egg-catcher rules by driving the game's scripts through their shared static state.
 * Each case resets with EggKit.Fresh and sets statics such as EggSpawner.level,
 * PlayerMovement.score and TimerScript.secondsLeft. It then builds objects, advances frames with
 * Host.Step, and reads back statics, PlayerPrefs and what Host records as drawn, played or loaded.
 * Since that state outlives a single case, every case opens with Fresh, and a few call it again
 * midway to begin a second scenario. Fifty steps take one second off a clock, so each step is 0.02
 * s.
 */
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

/// <summary>The rules the egg-catcher jobs rest on.</summary>
public class EggRulesTests
{
	/// <summary>
	/// Time taken is 180 minus secondsLeft, and each pair sits on an edge or half a second past it.
	/// For example, taken 50 gives secondsLeft 130 and 3 stars, while 50.5 gives 2, so a time
	/// exactly on an edge still earns the higher count.
	/// </summary>
	[Fact]
	public void Stars_FromTimeTaken_At50_80_100SecondEdges()
	{
		// Level 3 allows 180 s: time taken = 180 - secondsLeft.
		foreach (var (taken, stars) in new[] { (50f, 3), (50.5f, 2), (80f, 2), (80.5f, 1), (100f, 1), (100.5f, 0) })
		{
			EggKit.Fresh();
			EggSpawner.level = 3;
			// Level 3's goal is 30, so one Egg3, worth 1, completes the level, and completing it
			// is what awards the stars.
			PlayerMovement.score = 29;
			TimerScript.secondsLeft = 180 - taken;
			EggKit.Player();
			EggKit.Catch("Egg3");
			// The live star count and the saved per-level key must both hold the same value.
			Assert.Equal((stars, stars), (TimerScript.numOfStars, PlayerPrefs.GetInt("EggLevel3Star")));
		}
	}

	[Theory]
	[InlineData("Egg1", false, 3)]
	[InlineData("Egg2", false, 2)]
	[InlineData("Egg3", false, 1)]
	[InlineData("Egg4", false, 0)]
	[InlineData("Egg1", true, 0)]
	public void Catch_Egg1_2_3_Worth3_2_1_NothingWhileIdle(string name, bool idle, int points)
	{
		EggKit.Fresh();
		EggKit.Player(idle);
		var egg = EggKit.Catch(name);
		Host.Step();
		Assert.Equal(points, PlayerMovement.score);
		// A catch by a moving player destroys the egg even when it scores 0, as Egg4 does. An idle
		// player leaves the egg in place, so the egg is gone exactly when the player is not idle.
		Assert.Equal(!idle, egg == null);
		// A score of at most 3 from zero reaches no goal, so no level-up is triggered.
		Assert.False(TimerScript.levelUp);
	}

	[Fact]
	public void BadEgg_CostsAPointAndLeavesASplatWhereItWas()
	{
		EggKit.Fresh();
		PlayerMovement.score = 5;
		EggKit.Player();
		// The "badEgg" tag, not the object name, is what makes the egg cost a point.
		var egg = EggKit.Egg("BadEgg", new Vector3(1, 0.5f, EggKit.Z), "badEgg");
		Host.Step();
		Assert.Equal(4, PlayerMovement.score);
		Assert.True(egg == null);
		// Tracing the inset: x is 712 - 640 - 10 = 62 and y is 396 - 360 - 20 = 16 on the 1280×720
		// screen.
		var splat = GameObject.Find("Splat(Clone)").GetComponent<GUITexture>().pixelInset;
		// (1, 0.5) is screen (712, 396): minus half the screen, then 10 left and 20 down.
		Assert.Equal((62f, 16f), ((float)System.Math.Round(splat.x, 2), (float)System.Math.Round(splat.y, 2)));
	}

	/// <summary>
	/// Each row gives the level, its egg goal and its clock in seconds. The score starts two short,
	/// so the first Egg3 leaves it one short and the second reaches the goal.
	/// </summary>
	[Theory]
	[InlineData(1, 20, 100)]
	[InlineData(2, 25, 120)]
	[InlineData(3, 30, 180)]
	[InlineData(4, 45, 200)]
	[InlineData(5, 50, 200)]
	[InlineData(6, 60, 220)]
	[InlineData(7, 70, 230)]
	[InlineData(8, 80, 230)]
	[InlineData(9, 90, 240)]
	[InlineData(10, 100, 240)]
	public void LevelGoalAndClock_FromConstatntScriptPerLevel(int level, int eggs, int seconds)
	{
		EggKit.Fresh();
		EggSpawner.level = level;
		PlayerMovement.score = eggs - 2;
		Make.Object("Clock").AddComponent<TimerScript>();
		EggKit.Player();
		EggKit.Catch("Egg3");
		// By the first catch the new clock has run one 0.02 s step.
		Assert.Equal(seconds - 0.02f, TimerScript.secondsLeft, 3);
		Assert.False(TimerScript.levelUp);
		EggKit.Catch("Egg3");
		Assert.True(TimerScript.levelUp);
		// The goal is reached well inside 50 s, so 3 stars are saved. EggScore starts empty after
		// Fresh, so the saved total equals the goal.
		Assert.Equal(3, PlayerPrefs.GetInt($"EggLevel{level}Star"));
		Assert.Equal(eggs, PlayerPrefs.GetInt("EggScore"));
	}

	[Theory]
	[InlineData(8)]
	[InlineData(9)]
	public void Platform_SplatsBelowLevel9_BouncesThenSplatsFrom9(int level)
	{
		EggKit.Fresh();
		EggSpawner.level = level;
		// A wide collider tagged "platform" sits under the falling egg.
		Make.Object("Platform", "platform").AddComponent<Collider>().size = new Vector3(10, 1, 1);
		var egg = EggKit.Egg("Egg1", new Vector3(0, 1, 0), gravity: true, life: true);
		Host.Step(20);
		// After 20 steps an egg below level 9 has splatted and been destroyed. From level 9 it
		// survives with an upward velocity, which means it bounced.
		Assert.Equal(level < 9, egg == null);
		Assert.Equal(level < 9 ? 1 : 0, EggKit.Count("Splat(Clone)"));
		if (level >= 9) Assert.True(egg.GetComponent<Rigidbody>().velocity.y > 0);
		// By 80 steps the bouncing egg has splatted too, so both cases end with exactly one splat.
		Host.Step(60);
		Assert.True(egg == null);
		Assert.Equal(1, EggKit.Count("Splat(Clone)"));
	}

	[Fact]
	public void Interval_ShrinksBy6PercentEveryFifthEgg_NeverBelow0_3s()
	{
		EggKit.Fresh();
		// A looping "egg" clip stays past 0.9 s, so after the first egg each one drops at its trigger.
		EggKit.Hen("Egg1", 1f, 0f, loopClip: true);
		var slow = Gaps(EggKit.SpawnTimes("Egg1(Clone)", 700));
		// The first four gaps keep the 1 s interval. The fifth egg cuts it by 6% to about 0.94 s,
		// and the tenth cuts it again to 1 × 0.94 × 0.94 ≈ 0.88 s.
		Assert.All(slow.Take(4), g => Assert.InRange(g, 0.99f, 1.03f));
		Assert.InRange(slow[4], 0.93f, 0.97f);
		Assert.InRange(slow[9], 0.88f, 0.91f);

		EggKit.Fresh();
		// From 0.32 s one cut gives 0.3008 s, and the next would give 0.283 s, so the gaps settle
		// at the 0.3 s floor.
		EggKit.Hen("Egg2", 0.32f, 0f, loopClip: true);
		var fast = Gaps(EggKit.SpawnTimes("Egg2(Clone)", 700));
		Assert.All(fast, g => Assert.True(g > 0.299f, $"gap {g}"));
		Assert.InRange(fast.Min(), 0.299f, 0.301f);
	}

	/// <summary>Gaps between drops, leaving out the first drop (0.9 s into the clip).</summary>
	static System.Collections.Generic.List<float> Gaps(System.Collections.Generic.List<float> t) => t.Skip(1).Zip(t.Skip(2), (a, b) => b - a).ToList();

	[Fact]
	public void Respawn_RestartsTheTimingAndTheRate()
	{
		EggKit.Fresh();
		EggKit.Hen("Egg1", 1f, 0.5f, loopClip: true);
		EggKit.Hen("Egg2", 1f, 0.5f, loopClip: true);
		var before = EggKit.SpawnTimes("Egg2(Clone)", 400);
		// Before the reset, the second hen's latest gap has already shrunk to about 0.94 s.
		Assert.InRange(before.Last() - before[^2], 0.93f, 0.97f);
		EggSpawner.respawn = true;
		// The second hen's spawner takes the flag after the first one has.
		var after = EggKit.SpawnTimes("Egg2(Clone)", 200).Select(t => t + 8f).ToList();
		// The flag is down again once the spawners have used it.
		Assert.False(EggSpawner.respawn);
		// The first drop after respawn comes 0.5 s in and the next gap is back to 1 s, so both the
		// offset timing and the interval restarted.
		Assert.InRange(after[0], 8.49f, 8.53f);
		Assert.InRange(after[1] - after[0], 0.99f, 1.03f);
	}

	/// <summary>
	/// Each row gives the level, turban number, egg, tag and expected clip. Level 11 falls in no
	/// band and plays nothing.
	/// </summary>
	[Theory]
	[InlineData(3, 0, "Egg1", "egg", "level1YellowAlsarex")]
	[InlineData(4, 1, "BadEgg", "badEgg", "level2BlackTalrelor")]
	[InlineData(6, 3, "Egg2", "egg", "level2RedLanrorio")]
	[InlineData(7, 2, "BadEgg", "badEgg", "level3BlackValtevik")]
	[InlineData(10, 4, "Egg3", "egg", "level3GreenFenvotra")]
	[InlineData(11, 2, "Egg2", "egg", null)]
	public void VoiceLine_ByLevelBandCharacterAndColour_PlayedOnce(int level, int turban, string egg, string tag, string clip)
	{
		EggKit.Fresh();
		EggSpawner.level = level;
		TurbanScript.turbanNum = turban;
		var voices = Make.Object("Voices");
		voices.AddComponent<AudioSource>();
		var gm = voices.AddComponent<GameMusicManager>();
		// Each AudioClip field gets a clip named after the field without "Clip", so Host.Played
		// shows which field was played.
		foreach (var f in typeof(GameMusicManager).GetFields().Where(f => f.FieldType == typeof(AudioClip)))
			f.SetValue(gm, Make.Clip(f.Name.Replace("Clip", "")));
		EggKit.Player();
		EggKit.Catch(egg, tag, life: true);
		Host.Step(5);
		Assert.Equal(clip == null ? new string[0] : new[] { clip }, Host.Played);
		// Every public static field, read as a bool, must be false again after playing, which
		// keeps each line to one play.
		Assert.DoesNotContain(typeof(GameMusicManager).GetFields(BindingFlags.Public | BindingFlags.Static), f => (bool)f.GetValue(null));
	}

	/// <summary>
	/// Completed N opens levels 1 to N. A value of 0 still opens level 1, and -1 or 11 opens none.
	/// </summary>
	[Theory]
	[InlineData(0, 1)]
	[InlineData(1, 1)]
	[InlineData(2, 2)]
	[InlineData(3, 3)]
	[InlineData(4, 4)]
	[InlineData(5, 5)]
	[InlineData(6, 6)]
	[InlineData(7, 7)]
	[InlineData(8, 8)]
	[InlineData(9, 9)]
	[InlineData(10, 10)]
	[InlineData(-1, 0)]
	[InlineData(11, 0)]
	public void UnlockLadder_OpensLevels1ToNWithTheirStars(int completed, int open)
	{
		EggKit.Fresh();
		PlayerPrefs.SetInt("EggLevelCompleted", completed);
		// i % 4 gives saved stars 1, 2, 3, 0, 1, ..., so the tiles carry different star counts.
		for (int i = 1; i <= 10; i++) PlayerPrefs.SetInt($"EggLevel{i}Star", i % 4);
		EggKit.LevelSelect();
		Host.Step(2);
		var drawn = Host.Drawn.Select(d => d.texture).ToList();
		Assert.Equal(Enumerable.Range(1, open).Select(i => $"level{i}"), drawn.Where(t => t.StartsWith("level")));
		Assert.Equal(10 - open, drawn.Count(t => t == "lock"));
		// Each open tile draws three stars, filled up to its saved count. For example, open 5
		// gives 1+2+3+0+1 = 7 filled and 15 - 7 = 8 blank.
		int filled = Enumerable.Range(1, open).Sum(i => i % 4);
		Assert.Equal((filled, 3 * open - filled), (drawn.Count(t => t == "filled"), drawn.Count(t => t == "blank")));
	}

	/// <summary>
	/// A height of 722 takes the tall layout and 721 the short one. The expected y values are given
	/// in a 550-high design frame.
	/// </summary>
	[Theory]
	[InlineData(722, 144 - 35, 144 + 240)]
	[InlineData(721, 144 - 5, 144 + 265)]
	public void Layout_TallFrom722PixelsHigh_ShortBelow(int height, int level1ButtonY, int level10LockY)
	{
		EggKit.Fresh(390, height);
		PlayerPrefs.SetInt("EggLevelCompleted", 1);
		EggKit.LevelSelect();
		Host.Step();
		// Dividing by height/550 maps a drawn y back into the 550-high design frame.
		float scale = height / 550f;
		Assert.Equal(level1ButtonY, Host.Drawn.Single(d => d.texture == "level1").rect.y / scale, 2);
		Assert.Equal(level10LockY, Host.Drawn.Last(d => d.texture == "lock").rect.y / scale, 2);
	}

	/// <summary>
	/// Every level is tried at 720, below the tall threshold, and at 722, on it.
	/// </summary>
	public static System.Collections.Generic.IEnumerable<object[]> Tiles =>
		from level in Enumerable.Range(1, 10) from height in new[] { 720, 722 } select new object[] { level, height };

	[Theory]
	[MemberData(nameof(Tiles))]
	public void TileTap_InEitherLayout_EndsInLoadingSceneThenTheGroupsLevelScene(int level, int height)
	{
		EggKit.Fresh(1280, height);
		Host.RegisterScene("LoadingScene", 3, () => Make.Object("Loading").AddComponent<LoadingScript>());
		var scenes = new[] { ConstatntScript.level1to3SceneName, ConstatntScript.level4to6SceneName, ConstatntScript.level7to10SceneName };
		// The three group scenes take build indices 4, 5 and 6 in array order.
		foreach (var name in scenes) Host.RegisterScene(name, 4 + System.Array.IndexOf(scenes, name), () => Make.Object(name));
		PlayerPrefs.SetInt("EggLevelCompleted", 10);
		var music = EggKit.LevelSelect().GetComponent<AudioSource>();
		music.clip = Make.Clip("menu");
		music.Play();
		Host.Step();
		EggKit.Tap($"level{level}");
		// The tap sets the level, stops the menu music and plays that level's pick clip in the
		// same frame.
		Assert.Equal((level, false, $"pick{level}"), (EggSpawner.level, music.isPlaying, Host.Played.Last()));
		// Nothing has loaded after 120 steps (2.4 s). By 130 steps both the loading scene and the
		// group scene are in.
		Host.Step(120);
		Assert.Empty(Host.ScenesLoaded);
		Host.Step(10);
		// Levels 1–3, 4–6 and 7–10 map to the first, second and third group scenes.
		string scene = scenes[level <= 3 ? 0 : level <= 6 ? 1 : 2];
		Assert.Equal(new[] { "LoadingScene", scene }, Host.ScenesLoaded);
		Assert.NotNull(GameObject.Find(scene));
	}

	/// <summary>
	/// Below level 10, either ending stops the track. At level 10 it keeps playing.
	/// </summary>
	[Theory]
	[InlineData(9, false, true)]
	[InlineData(9, true, true)]
	[InlineData(10, false, false)]
	public void Music_StopsOnLevelEndBelowLevel10_NotAt10(int level, bool failed, bool stops)
	{
		EggKit.Fresh();
		EggSpawner.level = level;
		var go = Make.Object("Music");
		var src = go.AddComponent<AudioSource>();
		var mm = go.AddComponent<MusicManager>();
		mm.level9AudioClip = Make.Clip("track9");
		mm.level10AudioClip = Make.Clip("track10");
		Host.Step();
		Assert.True(src.isPlaying);
		// Only one of the two ending flags is raised per row.
		if (failed) TimerScript.levelFailed = true; else TimerScript.levelUp = true;
		Host.Step();
		Assert.Equal(!stops, src.isPlaying);
	}

	[Fact]
	public void Music_CertificateAtLevel10OnRequest_RefreshRearmsTheTrack()
	{
		EggKit.Fresh();
		EggSpawner.level = 10;
		var go = Make.Object("Music");
		var src = go.AddComponent<AudioSource>();
		var mm = go.AddComponent<MusicManager>();
		mm.level10AudioClip = Make.Clip("track10");
		mm.level10CompleteClip = Make.Clip("certificate");
		Host.Step(2);
		MusicManager.playLevel10Complete = true;
		Host.Step(2);
		// The certificate request replaces the level track with a non-looping clip at full volume.
		Assert.Equal(("certificate", false, 1f), (src.clip.name, src.loop, src.volume));
		MusicManager.refresh();
		Host.Step(2);
		// Refresh plays the level 10 track again and restores looping.
		Assert.Equal(new[] { "track10", "certificate", "track10" }, Host.Played);
		Assert.True(src.loop);
	}

	[Fact]
	public void Timer_FailsTheLevelAtZero_AndStandsStillOnceWon()
	{
		EggKit.Fresh();
		Make.Object("Clock").AddComponent<TimerScript>();
		Host.Step();
		// From 0.03 s, one step leaves 0.01 s, which has not failed yet. The next step crosses
		// zero, clamps the clock to 0 and fails the level.
		TimerScript.secondsLeft = 0.03f;
		Host.Step();
		Assert.False(TimerScript.levelFailed);
		Host.Step();
		Assert.True(TimerScript.levelFailed);
		Assert.Equal(0f, TimerScript.secondsLeft);

		EggKit.Fresh();
		Make.Object("Clock").AddComponent<TimerScript>();
		Host.Step();
		TimerScript.levelUp = true;
		Host.Step(10);
		// After one running step the win freezes the clock at 100 - 0.02, and it never fails.
		Assert.Equal(99.98f, TimerScript.secondsLeft, 3);
		Assert.False(TimerScript.levelFailed);
	}
}
