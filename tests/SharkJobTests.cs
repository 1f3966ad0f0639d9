/*
 * Runs each Wack A Shark script on the test host. SharkKit builds the scene parts, Host.Step
 * advances frames, and the asserts read back objects, static fields, loaded scenes, opened links,
 * played clips and drawn GUI textures. The game's shared statics (level, points, ammo, sound
 * flags) are written directly to set up a case. All timings are counted in host steps; the HUD
 * test shows fifty steps make one clock second.
 */
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>One test per Wack A Shark job.</summary>
public class SharkJobTests
{
	/// <summary>
	/// xUnit builds a new instance for every test, so each test starts from a new scene with those
	/// statics back at their start values.
	/// </summary>
	public SharkJobTests() => SharkKit.Fresh();

	[Fact]
	public void LoadingBarFillsOverFiveSecondsThenLoadsScene4()
	{
		// The image is never assigned to the loader, so the loader has to find the bar in the
		// scene by itself.
		var bar = Make.Object("Loading Bar").AddComponent<Image>();
		Make.Object("Loader").AddComponent<LoadingMenuScript>();
		// A bar half full after 125 steps fills in about 250. No scene has loaded by step 245, and
		// scene "4" has loaded by step 255.
		Host.Step(125);
		Assert.InRange(bar.fillAmount, 0.49f, 0.51f);
		Host.Step(120);
		Assert.Empty(Host.ScenesLoaded);
		Host.Step(10);
		Assert.Equal("4", Host.ScenesLoaded.First());
	}

	[Fact]
	public void MainMenuResetsTimeScaleChangesSceneOpensStore()
	{
		// The zero is set before the menu's first step, so the later assert shows that the menu
		// itself restores the time scale.
		Time.timeScale = 0;
		var menu = Make.Object("Menu").AddComponent<WackMainMenu>();
		Host.Step();
		Assert.Equal(1f, Time.timeScale);
		// Both calls come before one step. The scene load shows up only after that step, and the
		// store link is recorded once.
		menu.SceneChanger(3);
		menu.VicGame();
		Host.Step();
		Assert.Equal(new[] { "3" }, Host.ScenesLoaded);
		Assert.StartsWith("https://play.google.com/store", Host.OpenedUrls.Single());
	}

	[Fact]
	public void ExitAndPlayPanels()
	{
		var exitPanel = Make.Object("ExitPanel");
		var exit = Make.Object("Exit").AddComponent<ExitMenu>();
		exit.exitPanel = exitPanel;
		var playPanel = Make.Object("PlayPanel");
		playPanel.SetActive(false);
		var play = Make.Object("Play").AddComponent<PlayPanel>();
		// playPanel is private, so reflection links the panel.
		typeof(PlayPanel).GetField("playPanel", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(play, playPanel);
		Host.Step();
		Assert.False(exitPanel.activeSelf);
		Input.PressKey(KeyCode.Escape);
		Host.Step();
		Assert.True(exitPanel.activeSelf);
		// This is checked with no step in between, so activation takes effect at once.
		play.PlayPanelActivate();
		Assert.True(playPanel.activeSelf);
		exit.ExitOff();
		exit.QuitGame();
		Host.Step();
		Assert.Equal(new[] { "0" }, Host.ScenesLoaded);
		Assert.True(Host.QuitRequested);
	}

	[Fact]
	public void SpawnersPutCreaturesOnRespawnPoints()
	{
		// This one "respawn"-tagged point serves both spawners, so every creature must appear
		// exactly at (2, 1, 0).
		var point = Make.Object("EnemySpawner5", "respawn", new Vector3(2, 1, 0));
		Make.Object("Spawner").AddComponent<WackASharkSpawner>().newTrgts = new[] { Host.Prefab(SharkKit.Creature("Shark")) };
		Make.Object("Plain").AddComponent<EnemySpawner>().newTrgts = new[] { Host.Prefab(SharkKit.Creature("Seal")) };
		// Each time recorded is Time.time before the step in which the creature first appeared.
		// With 201 steps it reaches 4.00 s.
		var spawned = SharkKit.Spawned(201);
		var sharks = spawned.Where(s => s.go.tag == "shark").ToList();
		var seals = spawned.Where(s => s.go.tag == "seal").ToList();
		// Sharks come every 2 s starting at 0, and seals every 1 s starting at 0.5. Sharks are
		// also scaled 1.5 and marked isMid.
		Assert.Equal(new[] { 0f, 2f, 4f }, sharks.Select(s => (float)System.Math.Round(s.time, 2)));
		Assert.Equal(new[] { 0.5f, 1.5f, 2.5f, 3.5f }, seals.Select(s => (float)System.Math.Round(s.time, 2)));
		Assert.All(spawned, s => Assert.Equal(point.transform.position, s.at));
		Assert.All(sharks, s => Assert.Equal(new Vector3(1.5f, 1.5f, 1.5f), s.go.transform.localScale));
		Assert.All(sharks, s => Assert.True((bool)SharkKit.Get(s.go, "isMid")));
		Assert.All(seals, s => Assert.Equal(Vector3.one, s.go.transform.localScale));
	}

	[Fact]
	public void CreaturesBobPauseMakeWavesAndSplatsAndLeaveOnTime()
	{
		LevelSelector.level = 1;
		var shark = SharkKit.Creature("Shark", default, "isNear", 0.05f);
		var seal = SharkKit.Creature("Seal", new Vector3(4, 0, 0), "isMid", 0.05f);
		var mermaid = SharkKit.Creature("Mermaid", new Vector3(-4, 0, 0), "isFar", 0.05f);
		// With a bob of 0.05, all three are above y 0.1 by step 10. Each sprite id is then the
		// number its changer picked.
		Host.Step(10);
		Assert.All(new[] { shark, seal, mermaid }, c => Assert.True(c.transform.position.y > 0.1f));
		Assert.Equal(shark.GetComponent<SharkChangerScript>().sharkNum, shark.GetComponent<tk2dSprite>().spriteId);
		Assert.Equal(seal.GetComponent<SealChangerScript>().sealNum, seal.GetComponent<tk2dSprite>().spriteId);
		Assert.Equal(mermaid.GetComponent<MerMaidChangerScript>().mermaidNum, mermaid.GetComponent<tk2dSprite>().spriteId);
		// At step 50 there are two waves, one each for the shark and the mermaid. The seal was
		// given no wave prefab.
		Host.Step(40);
		Assert.Equal(2, SharkKit.Named("Wave(Clone)").Length);
		float y = shark.transform.position.y;
		// From step 50 to step 100 the shark's height stays the same, so it is paused, and the
		// seal has already left.
		Host.Step(50);
		Assert.Equal(y, shark.transform.position.y);
		Assert.False(seal);
		int splats = SharkKit.Named("Splat(Clone)").Length;
		// By step 180 there is exactly one more splat and one wave fewer. The shark is gone by
		// step 200; the mermaid stays until exactly step 320.
		Host.Step(80);
		Assert.Equal(splats + 1, SharkKit.Named("Splat(Clone)").Length);
		Assert.Single(SharkKit.Named("Wave(Clone)"));
		Host.Step(20);
		Assert.False(shark);
		Host.Step(119);
		Assert.True(mermaid);
		Host.Step();
		Assert.False(mermaid);
	}

	[Fact]
	public void GunShotTiltsSplashesMarksAndRaisesSound()
	{
		var gun = SharkKit.Gun();
		var sounds = Make.Object("Sounds");
		sounds.AddComponent<AudioSource>();
		sounds.AddComponent<WackSoundManager>().milkSplashSound = Make.Clip("milk");
		var shark = SharkKit.Creature("Shark", new Vector3(7, 0, 0), "isNear");
		Host.Step();
		WeaponPopup.ammoNum = 3;
		// The gun sits at (0, -4) and the shark at (7, 0); that aim gives the 335-degree tilt
		// checked below.
		SharkKit.ClickAt(shark.transform.position);
		Host.Step(2);   // the gun's Update takes the click, its next physics step shoots
		Assert.Equal(335, gun.transform.eulerAngles.z, 2);
		// With ammoNum 3, the gun uses the shark prefab at index 3 and links the splash back to
		// the shark it hit.
		var splash = SharkKit.Named("SharkSplash3(Clone)").Single();
		Assert.Same(shark, splash.GetComponent<WaterSplashSprite>().parentObject);
		Assert.True((bool)SharkKit.Get(shark, "isSplashed"));
		Assert.Equal(new[] { "milk" }, Host.Played);
		SharkKit.ClickAt(shark.transform.position);
		Host.Step(2);
		Assert.Single(Host.Objects, o => o.name.Contains("Splash"));
		// A second click on an already splashed shark adds no splash and plays no sound.
		Assert.Single(Host.Played);
	}

	[Fact]
	public void SplashPlaysFramesAddsValueShowsPopupRemovesBoth()
	{
		var shark = SharkKit.Creature("Shark");
		Host.Step();
		// With sharkNum 5, the hit is worth 15, which is both the score added and the popup's
		// value.
		SharkKit.Set(shark, "sharkNum", 5);
		SharkKit.Set(shark, "isSplashed", true);
		var splash = SharkKit.Splash("Splash");
		splash.parentObject = shark;
		// After 30 steps the last of the eight frames (f7) is showing, and the shark is still
		// there. At step 45 both objects are removed.
		Host.Step(30);
		Assert.Equal("f7", splash.GetComponent<Renderer>().material.mainTexture.name);
		Assert.True(shark);
		Host.Step(15);
		Assert.False(shark);
		Assert.False(splash);
		Assert.Equal(15, WaterGunScript.points);
		Assert.Equal(15, SharkKit.Named("Point(Clone)").Single().GetComponent<PointScript>().pointVal);

		WaterSplashSprite.startAnimation = true;   // a splash restarts once, then plays on
		shark = SharkKit.Creature("Shark");
		Host.Step();
		SharkKit.Set(shark, "isSplashed", true);
		splash = SharkKit.Splash("Splash");
		splash.parentObject = shark;
		Host.Step(70);
		Assert.False(splash);
	}

	[Fact]
	public void PointPopupShowsValueRisesAndGoesAfter100Steps()
	{
		var go = Make.Object("Point", position: new Vector3(1, 2, 0));
		var text = go.AddComponent<tk2dTextMesh>();
		go.AddComponent<PointScript>().pointVal = -10;
		Host.Step(50);
		Assert.Equal("-10", text.text);
		// The popup rises from y 2 to y 6 in 50 steps and is removed at exactly step 100.
		Assert.Equal(6, go.transform.position.y, 3);
		Host.Step(49);
		Assert.True(go);
		Host.Step();
		Assert.False(go);
	}

	[Fact]
	public void AmmoPopupDrawsSevenButtonsAndAPickClosesIt()
	{
		var pop = SharkKit.Popup();
		Host.Step();
		// Nothing is drawn until PopEnable; after it, the seven buttons are drawn in texture
		// order.
		Assert.Empty(Host.Drawn);
		pop.PopEnable();
		Host.Step();
		Assert.Equal(Enumerable.Range(1, 7).Select(i => "ammo" + i), Host.Drawn.Select(d => d.texture));
		SharkKit.ClickAmmo(6);
		Host.Step();
		// Button index 6 (texture ammo7) sets ammoNum 6, so the value is the zero-based button
		// index. The popup closes on the next step.
		Assert.Equal(6, WeaponPopup.ammoNum);
		Host.Step();
		Assert.Empty(Host.Drawn);
	}

	[Fact]
	public void HudSetsTimeAndGoalByLevelAndShowsScoreLevelClock()
	{
		LevelSelector.level = 3;
		var hud = SharkKit.Hud();
		Host.Step();
		// At level 3 the HUD sets 200 seconds and a goal of 300 points; 200 s shows as 03:20.
		Assert.Equal((200, 300), (WackDisplayScript.countDownSeconds, WackDisplayScript.pointsLimit));
		Assert.Equal(("Score:0", "Level:3", "03:20"), (hud.scoreText.text, hud.levelText.text, hud.timmerText.text));
		WaterGunScript.points = 42;
		// Fifty steps take the clock down one second, to 03:19, and the score text follows
		// WaterGunScript.points.
		Host.Step(50);
		Assert.Equal(("Score:42", "03:19"), (hud.scoreText.text, hud.timmerText.text));
	}

	[Fact]
	public void PauseStopsTimeHidesAmmoPopupResumesChangesScene()
	{
		var panel = Make.Object("PausePanel");
		var pop = SharkKit.Popup();
		var pause = Make.Object("Pause").AddComponent<PausedMenu>();
		pause.pausePanel = panel;
		pause.wpop = pop;
		Host.Step();
		Assert.False(panel.activeSelf);
		pop.PopEnable();
		pause.PausedOn();
		Host.Step();
		Assert.Equal(0f, Time.timeScale);
		Assert.True(panel.activeSelf);
		// Pausing also turns the ammo popup off, so it draws nothing while time is stopped.
		Assert.False(pop.popEnable);
		Assert.Empty(Host.Drawn);
		pause.PausedOff();
		Host.Step();
		Assert.Equal(1f, Time.timeScale);
		Assert.False(panel.activeSelf);
		pause.SceneChanger(4);
		Host.Step();
		Assert.Equal(new[] { "4" }, Host.ScenesLoaded);
	}

	[Fact]
	public void WinMovesToTheNextLevel()
	{
		LevelSelector.level = 3;
		Make.Object("Win").AddComponent<WinMenu>();
		Host.Step();
		// The level number goes up on the first step, and no scene is loaded.
		Assert.Equal(4, LevelSelector.level);
		Assert.Empty(Host.ScenesLoaded);
	}

	[Fact]
	public void MainSoundManagerPlaysEachRequestOnce()
	{
		var go = Make.Object("Music");
		var source = go.AddComponent<AudioSource>();
		var music = go.AddComponent<WackMainSoundManager>();
		(music.mainClip, music.winningClip, music.failedClip) = (Make.Clip("main"), Make.Clip("win"), Make.Clip("fail"));
		Host.Step(2);
		// Within two steps the main clip is playing, looped, at half volume.
		Assert.Equal((true, 0.5f, "main"), (source.loop, source.volume, source.clip.name));
		WackMainSoundManager.playWinningClip = true;
		Host.Step(2);
		WackMainSoundManager.playFailedClip = true;
		Host.Step(2);
		// Exactly three plays means each raised flag plays its clip once and does not repeat on
		// later steps.
		Assert.Equal(new[] { "main", "win", "fail" }, Host.Played);
	}

	[Fact]
	public void PointStorageKeepsPointsAndLevel()
	{
		// Both values must read 0 before anything is written.
		Assert.Equal((0, 0), (WackPointStorage.getPoints(), WackPointStorage.getLevel()));
		WackPointStorage.setPoints(250);
		WackPointStorage.setLevel(4);
		Assert.Equal((250, 4), (WackPointStorage.getPoints(), WackPointStorage.getLevel()));
	}

	[Fact]
	public void SplatsGoAfter50And28FramesAnimatorHeldGunFlagSet()
	{
		var splat = Make.Object("Splat");
		splat.AddComponent<tk2dSpriteAnimator>();
		splat.AddComponent<WaterSplatScript>();
		var sealSplat = Make.Object("SealSplat");
		sealSplat.AddComponent<tk2dSpriteAnimator>();
		sealSplat.AddComponent<WaterSplatSealScript>();
		var animator = Make.Object("Countdown").AddComponent<Animator>();
		animator.gameObject.AddComponent<AnimationTime>();
		Make.Object("Gun").AddComponent<GunAnimation>();
		// By step 27 the animator is off and the gun flag is set. The seal splat goes at step 28
		// and the other splat at step 50.
		Host.Step(27);
		Assert.False(animator.enabled);
		Assert.True(GunAnimation.playGunAnim);
		Assert.True(sealSplat);
		Host.Step();
		Assert.False(sealSplat);
		Host.Step(21);
		Assert.True(splat);
		Host.Step();
		Assert.False(splat);
		// The animator stays off through step 75 and is enabled again at step 76.
		Host.Step(25);
		Assert.False(animator.enabled);
		Host.Step();
		Assert.True(animator.enabled);
	}
}
