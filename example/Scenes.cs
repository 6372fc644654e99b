// The scenes, in build order, built from the game's own classes with the fields a scene would set.
// Missing art, sound and fonts get blank placeholders named "Component.field".
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;

public static class Scenes
{
	/// <summary>
	/// The build index follows the order of AddScene calls: mainmenu is 0, Game is 1, Selection is
	/// 2, and the levels take 3 to 11 in array order.
	/// </summary>
	public static void Register()
	{
		Engine.AddScene("mainmenu", MainMenu);
		Engine.AddScene("Game", () => Game("Boar", false, true));
		Engine.AddScene("Selection", Selection);
		// Each pair is a scene name and the animal it holds; a name ending in "_N" makes a night
		// scene.
		string[][] levels = {
			new[] { "Game_N", "Boar" }, new[] { "Game_part2", "Bear" }, new[] { "Game_part2_N", "Bear" },
			new[] { "Game_part3", "Pig" }, new[] { "Game_part3_N", "Pig" }, new[] { "Game_part6", "Stag" },
			new[] { "Game_part4_N", "Stag" }, new[] { "Game_part8", "Fox" }, new[] { "Game_part8_N", "Fox" } };
		foreach (string[] level in levels)
			Engine.AddScene(level[0], () => Game(level[1], level[0].EndsWith("_N"), false));
	}

	static GameObject Make(string name, float x, float y, float z)
	{
		GameObject go = new GameObject(name);
		go.transform.position = new Vector3(x, y, z);
		return go;
	}

	/// <summary>
	/// A marker at ground height (y = 0); only its transform is used, as a waypoint or cover point.
	/// </summary>
	static Transform Point(string name, float x, float z)
	{
		return Make(name, x, 0, z).transform;
	}

	static void MainMenu()
	{
		Make("Sound", 0, 0, 0).AddComponent<Sound>().tag = "Sound";
		GameObject menu = Make("MainMenu", 0, 0, 0);
		menu.AddComponent<Main_Menu>();
		menu.AddComponent<chartboostad>();
		GameObject camera = Make("Main Camera", 0, 5, -20);
		camera.AddComponent<Camera>();
		camera.AddComponent<MouseLookAuto>();
		GameObject bear = Make("Bear", 0, 0, 0);
		Bearmenu walk = bear.AddComponent<Bearmenu>();
		bear.AddComponent<Animation>();
		bear.AddComponent<AudioSource>();
		walk.point1 = Point("BearPoint1", 0, 12);
		walk.point2 = Point("BearPoint2", 30, 20);
		walk.point3 = Point("BearPoint3", 30, -20);
		walk.point4 = Point("BearPoint4", -10, -20);
		GameObject stag = Make("Stag", -30, 0, 0);
		Stagmenu run = stag.AddComponent<Stagmenu>();
		stag.AddComponent<Animation>();
		run.point1 = Point("StagPoint1", -30, 30);
		run.point2 = Point("StagPoint2", -60, 30);
		run.point3 = Point("StagPoint3", -60, -20);
		run.point4 = Point("StagPoint4", -30, -20);
		GameObject stag2 = Make("Stag2", 40, 0, 40);
		stagmenu2 run2 = stag2.AddComponent<stagmenu2>();
		stag2.AddComponent<Animation>();
		run2.point1 = Point("Stag2Point1", 40, 70);
		run2.point2 = Point("Stag2Point2", 70, 50);
		run2.point3 = Point("Stag2Point3", 60, 20);
		Make("Splash", 0, 0, 0).AddComponent<destroyThisTimed>();
		// Runs last, so it sees every component created above.
		Placeholders();
	}

	static void Selection()
	{
		GameObject selection = Make("Selection", 0, 0, 0);
		selection.AddComponent<LevelSelection>();
		// Each map is added disabled; LevelSelection later enables one through GetComponent by
		// name, so these type names must match its maps strings.
		foreach (Type map in new[] { typeof(Levels), typeof(Levels1), typeof(Levels2), typeof(Levels3), typeof(Level5) })
			((Behaviour)selection.AddComponent(map)).enabled = false;
		Placeholders();
	}

	/// <summary>A level: the player, its buttons and sounds, 23 markers, cover points, eight animals, ducks by day.</summary>
	static void Game(string animal, bool night, bool pauseMenu)
	{
		GameObject player = Make("Player", 0, 1, 0);
		player.AddComponent<Camera>();
		FPSInputController input = player.AddComponent<FPSInputController>();
		player.AddComponent<GunHanddle>();
		player.AddComponent<Radar>();
		input.btn_Name = "Fire";
		if (night)
		{
			input.nightvision = player.AddComponent<NightVision>();
			input.nightvision.enabled = false;
		}
		// With transform x = 1 the screenRect starts at Screen.width - 200: on a 1024-wide screen
		// that is x 824..1024 and y 0..200, a square in the bottom-right corner in touch
		// coordinates.
		GUITexture fire = Make("FireButton", 1, 0, 0).AddComponent<GUITexture>();
		fire.pixelInset = new Rect(-200, 0, 200, 200);
		input.btn_GUITexture = fire;
		input.touchtexture = Make("SwipeArea", 0, 0, 0).AddComponent<GUITexture>();
		// The swipe area covers the left half of the screen at full height.
		input.touchtexture.pixelInset = new Rect(0, 0, Screen.width / 2, Screen.height);
		input.sound = Loop("AmbientSound");
		input.timer_Sound = Loop("TimerSound");
		// Places 23 markers on a circle of radius 50 at y = 1, 360/23 degrees apart, each tagged
		// with its own name; target0 sits at (0, 1, 50).
		for (int i = 0; i < 23; i++)
		{
			double angle = i * 2 * Math.PI / 23;
			Make("target" + i, (float)(50 * Math.Sin(angle)), 1, (float)(50 * Math.Cos(angle))).tag = "target" + i;
		}
		// All six cover points are shared by every Boar or Bear in the scene.
		Transform[] cover = { Point("mountain1", 60, 60), Point("mountain2", 80, 90), Point("bushes1", -60, 40),
			Point("bushes2", -90, 70), Point("trees1", 40, -60), Point("trees2", 70, -90) };
		// The first animal stands 30 units ahead along +z, and the others stand on a radius of 120
		// in 45-degree steps; for example, i = 2 gives (120, 1, 0).
		for (int i = 0; i < 8; i++)
		{
			double angle = i * Math.PI / 4;
			float distance = i == 0 ? 30 : 120;
			GameObject body = Make(animal + (i + 1), (float)(distance * Math.Sin(angle)), 1, (float)(distance * Math.Cos(angle)));
			body.AddComponent<Hit_Body>();
			// A 2x2x2 box around the position gives Physics.Raycast something to hit.
			body.AddComponent<BoxCollider>().size = new Vector3(2, 2, 2);
			body.AddComponent<Animation>();
			// Boar and Bear share BoarEnemy, Pig gets PigEnemy, and every other animal gets
			// StagController.
			if (animal == "Boar" || animal == "Bear")
			{
				BoarEnemy boar = body.AddComponent<BoarEnemy>();
				boar.Myself = body.transform;
				boar.myplayer = player.transform;
				boar.mountainpoint1 = cover[0];
				boar.mountainpoint2 = cover[1];
				boar.Bushespoint1 = cover[2];
				boar.Bushespoint2 = cover[3];
				boar.Treespoint1 = cover[4];
				boar.Treespoint2 = cover[5];
			}
			else if (animal == "Pig")
				body.AddComponent<PigEnemy>();
			else
				body.AddComponent<StagController>().Myself = body.transform;
		}
		// Ducks appear only by day: three at x = -15, 0 and 15, height 20, z = 60.
		if (!night)
			for (int i = 0; i < 3; i++)
				Make("Duck" + (i + 1), -15 + 15 * i, 20, 60).AddComponent<DuckFly>();
		if (pauseMenu)
			Make("PauseMenu", 0, 0, 0).AddComponent<pausemenu>().gameObject.SetActive(false);
		// Must run before the next two lines: if btn_Textures is a public texture array left
		// empty, it now holds two placeholders, so index 0 exists.
		Placeholders();
		fire.texture = input.btn_Textures[0];
		// GUITexture is a Behaviour, not a MonoBehaviour, so Placeholders skips it and its texture
		// is set here.
		input.touchtexture.texture = new Texture2D(1, 1) { name = "SwipeArea.texture" };
	}

	static GameObject Loop(string name)
	{
		GameObject go = Make(name, 0, 1, 0);
		AudioSource source = go.AddComponent<AudioSource>();
		source.clip = new AudioClip(name + ".clip");
		source.loop = true;
		// Deactivated at once; with playOnAwake left true, the clip starts only when something
		// activates the object.
		go.SetActive(false);
		return go;
	}

	/// <summary>Every public skin, style, texture, clip or font field left empty gets a blank placeholder.</summary>
	static void Placeholders()
	{
		foreach (MonoBehaviour c in Engine.Objects.SelectMany(o => o.GetComponents<MonoBehaviour>()))
			foreach (FieldInfo field in c.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
			{
				// For an array field, the element type decides whether the field counts.
				Type type = field.FieldType.IsArray ? field.FieldType.GetElementType() : field.FieldType;
				string name = c.GetType().Name + "." + field.Name;
				// Only these exact types count; a field whose type merely derives from one of them
				// is skipped.
				if (!new[] { typeof(GUISkin), typeof(GUIStyle), typeof(Texture), typeof(Texture2D), typeof(AudioClip), typeof(Font) }.Contains(type))
					continue;
				// A non-array field is filled only when it is null, so values the scene already
				// set are kept.
				if (!field.FieldType.IsArray && field.GetValue(c) == null)
					field.SetValue(c, Placeholder(type, name));
				Array array = field.GetValue(c) as Array;
				// A null or empty array gets two placeholders, named "Type.field[0]" and
				// "Type.field[1]"; an array that already has entries is left alone.
				if (field.FieldType.IsArray && (array == null || array.Length == 0))
				{
					array = Array.CreateInstance(type, 2);
					for (int i = 0; i < 2; i++)
						array.SetValue(Placeholder(type, name + "[" + i + "]"), i);
					field.SetValue(c, array);
				}
			}
	}

	static object Placeholder(Type type, string name)
	{
		if (type == typeof(GUIStyle))
			return new GUIStyle { name = name };
		if (type == typeof(AudioClip))
			return new AudioClip(name);
		// Every placeholder texture is 1x1.
		UnityEngine.Object o = type == typeof(GUISkin) ? new GUISkin() : type == typeof(Font) ? new Font() : (UnityEngine.Object)new Texture2D(1, 1);
		o.name = name;
		return o;
	}
}
