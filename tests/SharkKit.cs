using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>Wack A Shark scene parts, built as the editor would attach them.</summary>
static class SharkKit
{
	/// <summary>A fresh scene with the game's statics back at their start values.</summary>
	public static void Fresh(int width = 1280)
	{
		Make.NewScene(width);
		LevelSelector.level = 0;
		WaterGunScript.points = 0;
		WeaponPopup.ammoNum = 0;
		GunAnimation.playGunAnim = false;
		WaterSplashSprite.startAnimation = false;
		WackDisplayScript.countDownSeconds = WackDisplayScript.pointsLimit = 0;
		WackSoundManager.isApplePieSound = WackSoundManager.isPuddingSound = WackSoundManager.isIceCreamSound = WackSoundManager.isMilkSound = false;
		WackSoundManager.isMudSound = WackSoundManager.isTomatoSound = WackSoundManager.isWaterSound = false;
		WackMainSoundManager.playMainClip = WackMainSoundManager.playWinningClip = WackMainSoundManager.playFailedClip = false;
	}

	/// <summary>A creature named and tagged by kind (Shark, Seal, Mermaid): collider, mover, sprite changer.</summary>
	public static GameObject Creature(string kind, Vector3 at = default, string depth = null, float bob = 0)
	{
		var go = Make.Object(kind, kind.ToLower(), at);
		GameObject splat = Host.Prefab(Make.Object("Splat")), wave = Host.Prefab(Make.Object("Wave"));
		go.AddComponent<Collider>();
		go.AddComponent<tk2dSprite>();
		if (kind == "Shark") { var m = go.AddComponent<SharkMoveScript>(); m.waterSplat = splat; m.waterWave = wave; m.maxUpAndDown = bob; go.AddComponent<SharkChangerScript>(); }
		else if (kind == "Seal") { var m = go.AddComponent<SealMoveScript>(); m.waterSplat = splat; m.maxUpAndDown = bob; go.AddComponent<SealChangerScript>(); }
		else { var m = go.AddComponent<MermaidMoveScript>(); m.waterSplat = splat; m.waterWave = wave; m.maxUpAndDown = bob; go.AddComponent<MerMaidChangerScript>(); }
		if (depth != null) Set(go, depth, true);
		return go;
	}

	/// <summary>Sets a public field (isFar, isSplashed, sharkNum...) on whichever component has it.</summary>
	public static void Set(GameObject go, string field, object value)
	{
		foreach (var c in go.Parts()) c.GetType().GetField(field)?.SetValue(c, value);
	}

	public static object Get(GameObject go, string field) =>
		go.Parts().Select(c => c.GetType().GetField(field)?.GetValue(c)).First(v => v != null);

	static Component[] Parts(this GameObject go) =>
		new Component[] { go.GetComponent<SharkMoveScript>(), go.GetComponent<SealMoveScript>(), go.GetComponent<MermaidMoveScript>(),
			go.GetComponent<SharkChangerScript>(), go.GetComponent<SealChangerScript>(), go.GetComponent<MerMaidChangerScript>() }.Where(c => !ReferenceEquals(c, null)).ToArray();

	public static GameObject PointPrefab()
	{
		var go = Make.Object("Point");
		go.AddComponent<tk2dTextMesh>();
		go.AddComponent<PointScript>();
		return Host.Prefab(go);
	}

	/// <summary>A splash with eight frames, a renderer and a point popup.</summary>
	public static WaterSplashSprite Splash(string name, float frameTime = 0.05f)
	{
		var go = Make.Object(name);
		go.AddComponent<Renderer>();
		var s = go.AddComponent<WaterSplashSprite>();
		s.frames = Enumerable.Range(0, 8).Select(i => Make.Texture("f" + i)).ToArray();
		s.frameTime = frameTime;
		s.pointObject = PointPrefab();
		return s;
	}

	/// <summary>The water gun at (0, -4) with seven splash prefabs per creature kind, and the camera.</summary>
	public static WaterGunScript Gun()
	{
		Make.Camera();
		var gun = Make.Object("Gun", position: new Vector3(0, -4, 0)).AddComponent<WaterGunScript>();
		gun.character = gun.transform;
		GameObject[] Set(string kind) => Enumerable.Range(0, 7).Select(i => Host.Prefab(Splash(kind + i).gameObject)).ToArray();
		gun.sharkSplahes = Set("SharkSplash");
		gun.sealSplashes = Set("SealSplash");
		gun.mermaidSplashes = Set("MermaidSplash");
		return gun;
	}

	public static void ClickAt(Vector3 world)
	{
		var p = Camera.main.WorldToScreenPoint(world);
		Input.Click(p.x, p.y);
	}

	/// <summary>Seven ammo buttons (textures ammo1..ammo7), 100 x 50.</summary>
	public static WeaponPopup Popup()
	{
		var pop = Make.Object("Popup").AddComponent<WeaponPopup>();
		for (int i = 1; i <= 7; i++) typeof(WeaponPopup).GetField("popImage" + i).SetValue(pop, Make.Texture("ammo" + i));
		pop.popWidth = 100;
		pop.popHeight = 50;
		return pop;
	}

	/// <summary>Clicks ammo button i (0-6) on a 1280 x 720 screen: tops at 185 + 50 i from the top.</summary>
	public static void ClickAmmo(int i) => Input.Click(1174, 510 - 50 * i);

	public static WackDisplayScript Hud()
	{
		var hud = Make.Object("HUD").AddComponent<WackDisplayScript>();
		hud.scoreText = Make.Object("Score").AddComponent<UnityEngine.UI.Text>();
		hud.levelText = Make.Object("Level").AddComponent<UnityEngine.UI.Text>();
		hud.timmerText = Make.Object("Timer").AddComponent<UnityEngine.UI.Text>();
		return hud;
	}

	/// <summary>Steps frame by frame and lists each creature (by tag) when it first appears, with the time and place.</summary>
	public static List<(GameObject go, float time, Vector3 at)> Spawned(int frames)
	{
		var seen = new List<(GameObject go, float time, Vector3 at)>();
		for (int i = 0; i < frames; i++)
		{
			float t = Time.time;
			Host.Step();
			foreach (var o in Host.Objects.Where(o => o.tag is "shark" or "seal" or "mermaid"))
				if (!seen.Any(s => ReferenceEquals(s.go, o))) seen.Add((o, t, o.transform.position));
		}
		return seen;
	}

	public static GameObject[] Named(string name) => Host.Objects.Where(o => o.name == name).ToArray();
}
