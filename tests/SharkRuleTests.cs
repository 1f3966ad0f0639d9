/*
 * Checks the Wack A Shark game rules by building scenes in code, advancing the frame loop with
 * Host.Step and reading back objects, static fields and loaded scenes. Many rules live in static
 * fields such as LevelSelector.level and WaterGunScript.points, so xUnit's new instance per test
 * calls SharkKit.Fresh to reset them, and the assembly turns off parallel tests. Spawning,
 * shooting and splashing are driven from outside the tested scripts: a test places a creature or a
 * tagged point, clicks or sets flags, steps, then asserts.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The Wack A Shark rules the jobs rest on.</summary>
public class SharkRuleTests
{
	public SharkRuleTests() => SharkKit.Fresh();

	/// <summary>
	/// Spawn point names map to depth: 3, 7 and 8 give isFar at scale 1; 2, 5 and 6 give isMid at
	/// 1.5; 1, 4 and "Spawn" give isNear at 2.
	/// </summary>
	[Theory]
	[InlineData("EnemySpawner3", "Shark", 1f, "isFar")]
	[InlineData("EnemySpawner7", "Seal", 1f, "isFar")]
	[InlineData("EnemySpawner8", "Mermaid", 1f, "isFar")]
	[InlineData("EnemySpawner2", "Shark", 1.5f, "isMid")]
	[InlineData("EnemySpawner5", "Seal", 1.5f, "isMid")]
	[InlineData("EnemySpawner6", "Mermaid", 1.5f, "isMid")]
	[InlineData("EnemySpawner1", "Shark", 2f, "isNear")]
	[InlineData("EnemySpawner4", "Seal", 2f, "isNear")]
	[InlineData("Spawn", "Mermaid", 2f, "isNear")]
	public void SpawnPointNameSetsDepthFlagAndScale(string point, string kind, float scale, string flag)
	{
		// The spawner finds its points by the "respawn" tag, so this single point decides the
		// depth.
		Make.Object(point, "respawn");
		Make.Object("Spawner").AddComponent<WackASharkSpawner>().newTrgts = new[] { Host.Prefab(SharkKit.Creature(kind)) };
		var spawned = SharkKit.Spawned(1).Single().go;
		Assert.Equal(new Vector3(scale, scale, scale), spawned.transform.localScale);
		// Exactly one of the three depth flags may be true, and it must be the expected one.
		Assert.Equal(new[] { "isFar", "isMid", "isNear" }.Select(f => f == flag), new[] { "isFar", "isMid", "isNear" }.Select(f => (bool)SharkKit.Get(spawned, f)));
	}

	[Fact]
	public void MermaidSpawnsAtMostOncePer10Seconds()
	{
		// A fixed seed makes the random mix of creatures repeat from run to run.
		Random.InitState(7);
		Make.Object("EnemySpawner1", "respawn", new Vector3(-3, 0, 0));
		Make.Object("EnemySpawner2", "respawn", new Vector3(3, 0, 0));
		Make.Object("Spawner").AddComponent<WackASharkSpawner>().newTrgts =
			new[] { "Shark", "Seal", "Mermaid" }.Select(k => Host.Prefab(SharkKit.Creature(k))).ToArray();
		var spawned = SharkKit.Spawned(3000);
		var mermaids = spawned.Where(s => s.go.tag == "mermaid").Select(s => s.time).ToList();
		// Over 3000 steps, 30 creatures spawn in total, whatever their kind.
		Assert.Equal(30, spawned.Count);
		Assert.InRange(mermaids.Count, 2, 5);
		Assert.True(mermaids[0] > 10f);
		// Each mermaid must come more than 10 seconds after the one before, and the first after 10
		// seconds.
		Assert.All(mermaids.Zip(mermaids.Skip(1)), p => Assert.True(p.Second - p.First > 10f));
	}

	/// <summary>
	/// The tilt depends on the creature and on how far it sits from the centre. A negative angle
	/// reads back from eulerAngles within 0 to 360, so a tilt of -25 shows as 335 and -45 as 315.
	/// </summary>
	[Theory]
	[InlineData("Shark", -12, 45)]
	[InlineData("Shark", -7, 25)]
	[InlineData("Shark", 0, 0)]
	[InlineData("Shark", 7, 335)]
	[InlineData("Shark", 12, 315)]
	[InlineData("Seal", -7, 45)]
	[InlineData("Seal", 0, 0)]
	[InlineData("Seal", 7, 315)]
	[InlineData("Mermaid", -7, 45)]
	[InlineData("Mermaid", 0, 0)]
	[InlineData("Mermaid", 7, 315)]
	public void GunTiltsByBandAndComesBackAfter50Steps(string kind, float x, float tilt)
	{
		SharkKit.Fresh(2560);
		var gun = SharkKit.Gun();
		var creature = SharkKit.Creature(kind, new Vector3(x, 0, 0));
		// One step first, so the creature's own setup runs before the click.
		Host.Step();
		SharkKit.ClickAt(creature.transform.position);
		Host.Step(2);
		// The tilt shows two steps after the click and is checked to two decimals.
		Assert.Equal(tilt, gun.transform.eulerAngles.z, 2);
		Host.Step(49);
		// The tilt still holds after 49 more steps, while playGunAnim is false.
		Assert.Equal((tilt, false), ((float)System.Math.Round(gun.transform.eulerAngles.z, 2), GunAnimation.playGunAnim));
		Host.Step();
		// One step later the gun is back at 0 and playGunAnim is true again.
		Assert.Equal((0f, true), (gun.transform.eulerAngles.z, GunAnimation.playGunAnim));
	}

	[Fact]
	public void AClickInAFrameWithoutAPhysicsStepShootsAtTheNextStep()
	{
		SharkKit.Gun();
		var shark = SharkKit.Creature("Shark", new Vector3(7, 0, 0), "isNear");
		Host.frameTime = 0.01f;   // a physics step every other frame
		Host.Step();
		SharkKit.ClickAt(shark.transform.position);
		Host.Step();   // no physics step
		Host.Step();
		// The click is kept until the next physics step, which shoots once and leaves one splash.
		Assert.Single(SharkKit.Named("SharkSplash0(Clone)"));
	}

	/// <summary>
	/// Each row gives the splash offset from the creature and its x and y scale; the z scale
	/// follows y.
	/// </summary>
	[Theory]
	[InlineData("Shark", "isNear", -0.95f, 1.95f, 1f, 1f)]
	[InlineData("Shark", "isMid", -0.95f, 1.45f, 0.4f, 0.4f)]
	[InlineData("Shark", "isFar", -0.75f, 1.3f, 0.3f, 0.3f)]
	[InlineData("Seal", "isNear", -0.11f, -0.1f, 1f, 1f)]
	[InlineData("Seal", "isMid", -0.11f, -0.1f, 0.38f, 0.38f)]
	[InlineData("Seal", "isFar", -0.11f, -0.1f, 0.3f, 0.3f)]
	[InlineData("Mermaid", "isNear", 1.15f, 1.9f, 1f, 1f)]
	[InlineData("Mermaid", "isMid", 0.95f, 1.35f, 0.35f, 0.35f)]
	[InlineData("Mermaid", "isFar", 0.75f, 1.35f, 0.2f, 0.23f)]
	public void SplashIsPlacedAndScaledByDepth(string kind, string depth, float dx, float dy, float sx, float sy)
	{
		SharkKit.Gun();
		var at = new Vector3(2, 1, 0);
		SharkKit.Creature(kind, at, depth);
		Host.Step();
		SharkKit.ClickAt(at);
		Host.Step(2);
		var splash = SharkKit.Named(kind + "Splash0(Clone)").Single().transform;
		Vector3 offset = splash.position - at;
		// The offset is rounded to three places to absorb float error; z must be exactly -0.5.
		Assert.Equal((dx, dy, -0.5f), ((float)System.Math.Round(offset.x, 3), (float)System.Math.Round(offset.y, 3), offset.z));
		Assert.Equal(new Vector3(sx, sy, sy), splash.localScale);
	}

	[Theory]
	[InlineData("Shark", 0, 2)] [InlineData("Shark", 1, 5)] [InlineData("Shark", 2, 8)] [InlineData("Shark", 3, 10)]
	[InlineData("Shark", 4, 12)] [InlineData("Shark", 5, 15)] [InlineData("Shark", 6, 20)]
	[InlineData("Seal", 0, 20)] [InlineData("Seal", 1, 12)] [InlineData("Seal", 2, 15)] [InlineData("Seal", 3, 10)]
	[InlineData("Seal", 4, 2)] [InlineData("Seal", 5, 8)] [InlineData("Seal", 6, 5)] [InlineData("Seal", 7, 3)]
	[InlineData("Mermaid", 0, -5)] [InlineData("Mermaid", 1, -10)] [InlineData("Mermaid", 2, -5)] [InlineData("Mermaid", 3, -10)]
	[InlineData("Mermaid", 4, -15)] [InlineData("Mermaid", 5, -10)] [InlineData("Mermaid", 6, -5)] [InlineData("Mermaid", 7, -2)]
	[InlineData("Mermaid", 8, -1)] [InlineData("Mermaid", 9, -10)]
	public void SplashScoresByCreatureAndSprite(string kind, int sprite, int points)
	{
		var creature = SharkKit.Creature(kind);
		Host.Step();
		// All three sprite-index fields are set, so whichever one the creature's kind reads holds
		// the index.
		foreach (var field in new[] { "sharkNum", "sealNum", "mermaidNum" }) SharkKit.Set(creature, field, sprite);
		SharkKit.Set(creature, "isSplashed", true);
		SharkKit.Splash("Splash", 0).parentObject = creature;
		Host.Step(30);
		// After 30 steps the creature is destroyed, and Unity's bool conversion then gives false.
		Assert.False(creature);
		// The score and the popup's value agree; mermaids take points away.
		Assert.Equal(points, WaterGunScript.points);
		Assert.Equal(points, SharkKit.Named("Point(Clone)").Single().GetComponent<PointScript>().pointVal);
	}

	/// <summary>
	/// Level 0 is shown as level 1, and level 10 gets 300 seconds and a goal of 1000.
	/// </summary>
	[Theory]
	[InlineData(0, 1, 180, 100)]
	[InlineData(10, 10, 300, 1000)]
	public void HudTakesTimeAndGoalOfTheLevelFromLevel1To10(int level, int shown, int seconds, int goal)
	{
		LevelSelector.level = level;
		var hud = SharkKit.Hud();
		Host.Step();
		Assert.Equal((shown, seconds, goal), (LevelSelector.level, WackDisplayScript.countDownSeconds, WackDisplayScript.pointsLimit));
		Assert.Equal("Level:" + shown, hud.levelText.text);
	}

	[Fact]
	public void LevelIsWonPastTheGoalNotAtIt()
	{
		LevelSelector.level = 1;
		SharkKit.Hud();
		WaterGunScript.points = 100;
		Host.Step(2);
		// Points equal to the goal of 100 load no scene.
		Assert.Empty(Host.ScenesLoaded);
		WaterGunScript.points = 101;
		Host.Step();
		// One point past the goal loads scene "5".
		Assert.Equal("5", Host.ScenesLoaded.Single());
	}

	[Fact]
	public void LevelIsLostWhenTheClockShowsZero()
	{
		LevelSelector.level = 1;
		var hud = SharkKit.Hud();
		// The clock still shows one second after 8990 steps, and no scene is loaded yet.
		Host.Step(8990);
		Assert.Equal("00:01", hud.timmerText.text);
		Assert.Empty(Host.ScenesLoaded);
		Host.Step(20);
		Assert.Equal("00:00", hud.timmerText.text);
		// Scene "6" may be loaded on more than one frame, so the check uses Distinct.
		Assert.Equal("6", Host.ScenesLoaded.Distinct().Single());
	}

	[Fact]
	public void WinAfterLevel10GoesBackToLevel1AndScene7()
	{
		LevelSelector.level = 10;
		Make.Object("Win").AddComponent<WinMenu>();
		Host.Step();
		Assert.Equal(1, LevelSelector.level);
		// Winning level 10 wraps the level to 1 and loads scene "7".
		Assert.Equal(new[] { "7" }, Host.ScenesLoaded);
	}

	[Theory]
	[InlineData(0)] [InlineData(1)] [InlineData(2)] [InlineData(3)] [InlineData(4)] [InlineData(5)] [InlineData(6)]
	public void EachAmmoButtonPicksItsAmmoAndCloses(int button)
	{
		var pop = SharkKit.Popup();
		Host.Step();
		// Setting -1 first means a button that changes nothing fails the check.
		WeaponPopup.ammoNum = -1;
		pop.PopEnable();
		SharkKit.ClickAmmo(button);
		Host.Step();
		// Each button sets ammoNum to its own index and closes the popup.
		Assert.Equal((button, false), (WeaponPopup.ammoNum, pop.popEnable));
	}

	[Fact]
	public void EachSplashSoundFlagPlaysItsClipOnce()
	{
		var go = Make.Object("Sounds");
		go.AddComponent<AudioSource>();
		var sounds = go.AddComponent<WackSoundManager>();
		string[] names = { "applePie", "pudding", "iceCream", "milk", "mud", "tomato", "water" };
		// Each clip is put into the public "<name>SplashSound" field by reflection.
		foreach (var n in names) typeof(WackSoundManager).GetField(n + "SplashSound").SetValue(sounds, Make.Clip(n));
		WackSoundManager.isMudSound = true;
		Host.Step();
		// A flag set before the first step plays nothing.
		Assert.Empty(Host.Played);
		// The static flag name is built from the clip name, so "applePie" becomes isApplePieSound.
		foreach (var n in names) typeof(WackSoundManager).GetField("is" + char.ToUpper(n[0]) + n.Substring(1) + "Sound").SetValue(null, true);
		Host.Step(3);
		// Each clip plays once, in the order the flags are listed.
		Assert.Equal(names, Host.Played);
	}

	[Fact]
	public void UnsplashedSharkLeavesAtStep200FromLevel2On()
	{
		// The timed exit is checked from level 2.
		LevelSelector.level = 2;
		var shark = SharkKit.Creature("Shark", default, "isNear");
		Host.Step(199);
		Assert.True(shark);
		// The 200th step removes the shark.
		Host.Step();
		Assert.False(shark);
	}
}
