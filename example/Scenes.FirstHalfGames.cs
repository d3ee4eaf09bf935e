// The mini-games of the first half (strips, sword halves, marks, bulbs, debris, tiles) and their
// entries in the locations, as the engine would load them from the scene files (engine data, not in
// the source): each builder makes the objects the scripts look up by name, with the project's own
// components and the inspector values they need. Art is blank; item sprites are the placeholders
// under Resources/GUI_materials.
using System;
using UnityEngine;

public static partial class Scenes
{
	/// <summary>The mini-game scenes of the first half.</summary>
	static void RegisterFirstHalfGames()
	{
		Host.RegisterScene("MI_1_02", MiniGame1);
		Host.RegisterScene("MI_2", MiniGame2);
		Host.RegisterScene("MI_3_06", MiniGame3);
		Host.RegisterScene("MI_4_10", MiniGame4);
		Host.RegisterScene("MI_5_14", MiniGame5);
		Host.RegisterScene("MI_6_16", MiniGame6);
		Host.RegisterScene("scene02", Entry02);
		Host.RegisterScene("scene03", Entry03);
		Host.RegisterScene("scene08", Entry08);
		Host.RegisterScene("scene10", Entry10);
		Host.RegisterScene("scene12", Entry12);
	}

	static Sprite BlankSprite(string name)
	{
		Texture2D t = new Texture2D(100, 100);
		t.name = name;
		return Sprite.Create(t, new Rect(0, 0, 100, 100), new Vector2(0.5f, 0.5f));
	}

	/// <summary>
	/// The frame of a mini-game scene: the background that restores the saved state and re-enters the
	/// game (LoadGame), the click blocker, the back button "Previus" (PreviousScenes, naming the
	/// controller to take off the camera), the game's own way back (PreviusSceneGame) and the fanfare.
	/// The content adds the game's objects.
	/// </summary>
	static void MiniGame(string previous, string nameGame, string controller, Action content)
	{
		GameObject background = Make("Background", null, new Vector3(0, 0, 10), typeof(SpriteRenderer), typeof(AudioSource));
		background.tag = "Music_Snd";
		Make("Blockirator", null, new Vector3(0, 0, 2), typeof(SpriteRenderer), typeof(PolygonCollider2D), typeof(Blockirator_script));
		GameObject previus = Make("Previus", null, new Vector3(0, -3, 1), typeof(SpriteRenderer), typeof(BoxCollider2D), typeof(HintChangeScene), typeof(PreviousScenes));
		previus.GetComponent<PreviousScenes>().RemoveComp = controller;
		Make("PreviusGame", null, new Vector3(-5, -3, 1), typeof(SpriteRenderer), typeof(BoxCollider2D), typeof(PreviusSceneGame));
		Make("Fanfar", null, new Vector3(0, 0, -1), typeof(SpriteRenderer), typeof(Animator));
		content();
		LoadGame load = background.AddComponent<LoadGame>();
		load.PreviousScenes = previous;
		load.NAME_GAME = nameGame;
	}

	static GameObject Hidden(string name, Transform parent, Vector3 pos, params Type[] components)
	{
		GameObject go = Make(name, parent, pos, components);
		if (go.GetComponent<SpriteRenderer>() != null) go.GetComponent<SpriteRenderer>().enabled = false;
		if (go.GetComponent<Collider2D>() != null) go.GetComponent<Collider2D>().enabled = false;
		return go;
	}

	/// <summary>The object that takes the game's item (its hint points at the item), named as LoadGame finds it.</summary>
	static T Starter<T>(string name, string item, Vector3 pos) where T : MonoBehaviour
	{
		GameObject go = Make(name, null, pos, typeof(SpriteRenderer), typeof(BoxCollider2D), typeof(AudioSource), typeof(ComplexHint));
		go.GetComponent<ComplexHint>().ActiveItem = Icon(item);
		return go.AddComponent<T>();
	}

	/// <summary>A zone of a location that opens a mini-game scene and puts its controller on the camera.</summary>
	static void EntryZone(string scene, string controller)
	{
		InputGame zone = Make("zone_MI", null, new Vector3(1, 1, 0), typeof(BoxCollider2D), typeof(InputGame)).GetComponent<InputGame>();
		zone.nameScenes = scene;
		zone.nameClassGame = controller;
	}

	/// <summary>
	/// The locations with only a mini-game's entry, as the tests build them (a location's own builder
	/// adds the same entry, Game1Entry.., among its objects).
	/// </summary>
	public static void Entry02() { Location("scene01", Game1Entry); }
	public static void Entry03() { Location("scene02", Game2Entry); }
	public static void Entry06() { Location("scene05", Game3Entry); }
	public static void Entry10() { Location("scene09", Game4Entry); }

	/// <summary>scene02: the covered picture and the zone that opens the strip game.</summary>
	public static void Game1Entry()
	{
		Make("a02_mi_sloy1", null, new Vector3(1, 1, 1), typeof(SpriteRenderer));
		InputMiniGame zone = Make("zone_MI", null, new Vector3(1, 1, 0), typeof(BoxCollider2D), typeof(InputMiniGame)).GetComponent<InputMiniGame>();
		zone.NameGame = "MI_1_02";
		zone.MainObject = "ImageMain";
		zone.CountPartImage = 4;
	}

	/// <summary>scene03: the closed sword case and its zone; the open case and the boomerang come with the win.</summary>
	public static void Game2Entry()
	{
		Make("a03mi_closed", null, new Vector3(1, 1, 1), typeof(SpriteRenderer));
		foreach (string s in new[] { "a03mi_open", "a03_hpaga", "a03_bymerang" })
			Hidden(s, null, new Vector3(1, 1, 1), typeof(SpriteRenderer));
		Make("zone_MI", null, new Vector3(1, 1, 0), typeof(BoxCollider2D), typeof(InputMiniGame_2));
	}

	/// <summary>scene06: the drawing's zone; the attic door and its zone come with the win.</summary>
	public static void Game3Entry()
	{
		EntryZone("MI_3_06", "Game_03_Camera");
		Hidden("a06_cherdak_door", null, new Vector3(2, 1, 1), typeof(SpriteRenderer));
		Hidden("zone_08", null, new Vector3(2, 1, 0), typeof(BoxCollider2D), typeof(HintInScene));
	}

	/// <summary>scene10: the lamp board's zone; the tesla close-up, the heart and the light come with the win.</summary>
	public static void Game4Entry()
	{
		EntryZone("MI_4_10", "Game_04");
		Hidden("a10_lampochki", null, new Vector3(1, 1, 1), typeof(SpriteRenderer));
		Hidden("a10_light_mi", null, new Vector3(1, 1, 1), typeof(SpriteRenderer));
		Hidden("zone_KP_tesla", null, new Vector3(-2, 1, 0), typeof(BoxCollider2D), typeof(HintInScene));
		Hidden("i10_heart", null, new Vector3(-1, -1, 0), typeof(SpriteRenderer), typeof(BoxCollider2D), typeof(HintInScene));
		Make("recovery", null, new Vector3(0, 0, 2), typeof(SpriteRenderer), typeof(Animator));
	}

	/// <summary>scene14: the mirror's zone; the bog path and the second talk open with the mirror mended.</summary>
	public static void Game5Entry()
	{
		EntryZone("MI_5_14", "Game_05_camera");
		Make("zona_bog2", null, new Vector3(1, -2, 0), typeof(BoxCollider2D));
	}

	/// <summary>
	/// scene16: the tiled floor's zone; the win opens the barrel's close-up, whose barrel (bochka)
	/// opens its tube and shows the pipe to pick (Events_16).
	/// </summary>
	public static void Game6Entry()
	{
		EntryZone("MI_6_16", "Game_06_camera");
		GameObject kp = Story.CloseUp("zone_KP_bochka", "zKP_bochka", new Vector3(-2, 1, 0));
		GameObject.Find("zone_KP_bochka").GetComponent<Collider2D>().enabled = false;
		Make("bochka", kp.transform, typeof(SpriteRenderer), typeof(Animator));
		Make("bochka_tube", kp.transform, new Vector3(0, 0, -0.1f), typeof(SpriteRenderer));
		Hidden("bochka_kp1", kp.transform, new Vector3(0, 0, -0.2f), typeof(SpriteRenderer));
		Hidden("predmet_kp1", kp.transform, new Vector3(0.5f, 0, -0.3f), typeof(SpriteRenderer));
		Hidden("i16_truba", kp.transform, new Vector3(0.5f, 0, -0.4f), typeof(BoxCollider2D), typeof(HintInScene))
			.AddComponent<PickItem>().icoObject = Resources.Load<Texture2D>("GUI_materials/ico_truba");
	}

	/// <summary>
	/// Game 1, strips (MI_1_02): four strips i1..i4 of the picture ImageMain, in order when i1 is the
	/// top one; i2 is the missing strip that the item (ico_strip) brings.
	/// </summary>
	public static void MiniGame1()
	{
		MiniGame("scene02", "GAME_1", "OnCamera", () =>
		{
			GameObject main = Make("ImageMain", null, new Vector3(0, 0, 5));
			float[] y = { -0.5f, 0.5f, -1.5f, 1.5f };
			for (int i = 0; i < 4; i++)
				Make("i" + (i + 1), main.transform, new Vector3(0, y[i], 0), typeof(SpriteRenderer), typeof(BoxCollider2D), typeof(TestMiniGame));
			GameObject.Find("i2").GetComponent<SpriteRenderer>().enabled = false;
			Starter<StartGame_1>("StartGame", "ico_strip", new Vector3(3, 0, 0))._askBlah_ID = "s02mi_ask";
			Make("Full", null, new Vector3(0, 0, 4), typeof(SpriteRenderer), typeof(HintInScene)).GetComponent<SpriteRenderer>().enabled = false;
			Hidden("Complete_Game", null, new Vector3(0, 0, 3), typeof(SpriteRenderer), typeof(BoxCollider2D), typeof(HintInScene));
			Hidden("iMG01_otmuchka", null, new Vector3(2, -1, 3), typeof(SpriteRenderer), typeof(BoxCollider2D), typeof(HintInScene));
		});
	}

	/// <summary>
	/// Game 2, sword halves (MI_2): six swords in the case Main, blades sword_N_part_1 in the upper row
	/// and hilts sword_N_part_2 in the lower one, the halves of a sword tagged alike; the case is solved
	/// when the swords stand 1..6 from the left. The sword (ico_shpaga) hangs on the stand Shpaga.
	/// </summary>
	public static void MiniGame2()
	{
		MiniGame("scene03", "GAME_2", "Game_camera_02", () =>
		{
			GameObject main = Make("Main", null, new Vector3(0, 0, 5));
			for (int i = 1; i <= 6; i++)
				for (int part = 1; part <= 2; part++)
					Make("sword_" + i + "_part_" + part, main.transform, new Vector3(i - 3.5f, part == 1 ? 1 : -1, 0),
						typeof(SpriteRenderer), typeof(BoxCollider2D), typeof(Game_02_Item)).tag = "sword" + i;
			StartGame start = Starter<StartGame>("StartGame", "ico_shpaga", new Vector3(4, 0, 0));
			start.shpaga = Icon("ico_shpaga");
			start._askBlah_ID = "s03mi_ask";
			start.GetComponent<SpriteRenderer>().enabled = false;
			Hidden("Shpaga", start.transform, Vector3.zero, typeof(SpriteRenderer));
			Hidden("Complete_Game", null, new Vector3(0, 0, 3), typeof(SpriteRenderer), typeof(BoxCollider2D), typeof(HintInScene));
		});
	}

	/// <summary>
	/// Game 3, marks (MI_3_06): the drawing (chertezh, each click on it a miss) with ten marks, each
	/// paired with its twin on the copy; the pencil (ico_pencil) goes on the torn corner StartGame.
	/// </summary>
	public static void MiniGame3()
	{
		MiniGame("scene06", "GAME_3", "Game_03_Camera", () =>
		{
			Make("chertezh", null, new Vector3(0, 0, 5), typeof(SpriteRenderer), typeof(BoxCollider2D), typeof(Shetchik));
			Make("krestik", null, new Vector3(100, 100, -3), typeof(SpriteRenderer));
			Make("nakazanie_mi", null, new Vector3(0, 0, -2), typeof(SpriteRenderer), typeof(Animator));
			for (int i = 1; i <= 10; i++)
			{
				GameObject twin = Hidden("mark_" + i + "_copy", null, new Vector3(i * 0.4f, -1, 4), typeof(SpriteRenderer), typeof(BoxCollider2D));
				GameObject mark = Make("mark_" + i, null, new Vector3(i * 0.4f - 4, 1, 4), typeof(SpriteRenderer), typeof(BoxCollider2D));
				mark.GetComponent<SpriteRenderer>().enabled = false;
				mark.tag = "Finish";
				mark.AddComponent<Game_03_Mark>().ParentMark = twin;
			}
			StartGame_03 start = Starter<StartGame_03>("StartGame", "ico_pencil", new Vector3(4, 2, 0));
			start._askBlah_ID = "s06mi_ask";
			Make("otorvano_1", start.transform, typeof(SpriteRenderer));
		});
	}

	/// <summary>
	/// Game 4, bulbs (MI_4_10): six bulbs with their watt labels and wires; the wires want 140
	/// (left_1, right_1), 300 (left_2, left_3, right_3) and 170 (right_2, right_1). The board
	/// StarGame takes the missing bulb (ico_bulb).
	/// </summary>
	public static void MiniGame4()
	{
		MiniGame("scene10", "GAME_4", "Game_04", () =>
		{
			string[] names = { "left_1", "left_2", "left_3", "right_1", "right_2", "right_3" };
			int[] watts = { 100, 40, 70, 100, 150, 50 };
			for (int i = 0; i < names.Length; i++)
			{
				GameObject bulb = Hidden(names[i], null, new Vector3(i - 2.5f, 0, 4), typeof(SpriteRenderer), typeof(BoxCollider2D));
				bulb.GetComponent<Collider2D>().enabled = true;
				EmmisionObject eo = bulb.AddComponent<EmmisionObject>();
				eo.Watt = watts[i];
				eo.labelWatt = Hidden(names[i] + "_watt", null, new Vector3(i - 2.5f, -0.5f, 4), typeof(SpriteRenderer)).transform;
				eo.lightLamp = Hidden(names[i] + "_wire", null, new Vector3(i - 2.5f, 1, 4), typeof(SpriteRenderer));
			}
			Starter<StartGame_04>("StarGame", "ico_bulb", new Vector3(4, 2, 0))._askBlah_ID = "s10mi_ask";
		});
	}

	/// <summary>
	/// Game 5, debris (MI_5_14): sixteen shards under debrisUncollect, each with its place
	/// "&lt;name&gt;f" under debris; blockBrush catches a click beside the places and drops the shard. The
	/// mirror frame StartGame takes the last shard (ico_oskolok); the mended mirror (IE_05 with its
	/// zone zone_MI_IE) then leads back.
	/// </summary>
	public static void MiniGame5()
	{
		MiniGame("scene14", "GAME_5", "Game_05_camera", () =>
		{
			GameObject debris = Make("debris", null, new Vector3(0, 0, 5));
			GameObject loose = Make("debrisUncollect", null, new Vector3(0, 0, 4));
			for (int i = 1; i <= 16; i++)
			{
				Hidden("shard_" + i + "f", debris.transform, new Vector3((i - 1) % 4 - 1.5f, (i - 1) / 4 - 1.5f, 0), typeof(SpriteRenderer), typeof(BoxCollider2D), typeof(PartPick));
				Hidden("shard_" + i, loose.transform, new Vector3(i * 0.5f - 4.25f, -3, 0), typeof(SpriteRenderer), typeof(BoxCollider2D), typeof(DebrisPick));
			}
			Hidden("blockBrush", null, new Vector3(0, 0, 6), typeof(BoxCollider2D), typeof(Backhome));
			Make("MI_result", null, new Vector3(0, 0, 3), typeof(SpriteRenderer), typeof(Animator));
			GameObject ie = Make("IE_05", null, new Vector3(0, 0, 2));
			Make("ie", ie.transform, typeof(SpriteRenderer));
			Hidden("zone_MI_IE", ie.transform, Vector3.zero, typeof(BoxCollider2D), typeof(HintOnHog), typeof(EventPick), typeof(Click_IE_MI));
			StartGame_05 start = Starter<StartGame_05>("StartGame", "ico_oskolok", new Vector3(4, 2, 0));
			start._askOskolok_ID = "s14mi_ask";
			start._notOskolok_ID = "s14mi_wrongitem";
		});
	}

	/// <summary>
	/// Game 6, tiles (MI_6_16): four tiles room_1..4, each with its picture "form" and the picture it
	/// should show; two pairs start swapped.
	/// </summary>
	public static void MiniGame6()
	{
		MiniGame("scene16", "GAME_6", "Game_06_camera", () =>
		{
			Sprite[] forms = { BlankSprite("form_1"), BlankSprite("form_2"), BlankSprite("form_3"), BlankSprite("form_4") };
			int[] start = { 1, 0, 3, 2 };
			for (int i = 0; i < 4; i++)
			{
				GameObject room = Make("room_" + (i + 1), null, new Vector3(i * 1.5f - 2.25f, 0, 4), typeof(BoxCollider2D));
				room.AddComponent<Room>().mainForm = forms[i];
				Make("form", room.transform, typeof(SpriteRenderer)).GetComponent<SpriteRenderer>().sprite = forms[start[i]];
			}
		});
	}

	/// <summary>A close-up zone opening the close-up <paramref name="kp"/>, which waits off-screen until opened.</summary>
	static GameObject PuzzleCloseUp(string zone, GameObject kp, Vector3 pos)
	{
		kp.transform.position = new Vector3(10, 10, 10);
		GameObject go = Make(zone, null, pos, typeof(BoxCollider2D), typeof(AudioSource), typeof(HintInScene), typeof(CursorZone));
		go.AddComponent<KP_action>().KP = kp;
		return go;
	}

	/// <summary>
	/// scene08, the basement: the vase close-up (zone_KP_vaza) holds the paint place that takes the red
	/// and the blue paint (Red_place) and then the teapot to paint: the brush (rychka_brush, carried as
	/// mainBrush), the two colours, the teapot's parts (part_1 red, part_2 blue) and the teapot to pick.
	/// The barrel close-up (zone_KP_bochka) fills the teapot at its tap (Teapot_water).
	/// </summary>
	public static void Entry08()
	{
		Location("scene07", () =>
		{
			Make("a08_block1", null, typeof(Teapot_check));
			Make("Victory", null, new Vector3(0, 0, -5), typeof(SpriteRenderer), typeof(Animator));
			Hidden("blockBrush", null, new Vector3(0, 0, -3), typeof(BoxCollider2D), typeof(CanselBrash));

			GameObject vase = new GameObject("KP_vaza");
			Red_place paints = Make("a08_paint_place", vase.transform, new Vector3(0, -1, -0.1f), typeof(BoxCollider2D), typeof(AudioSource)).AddComponent<Red_place>();
			paints.ApplyObject = new System.Collections.Generic.List<Sprite> { Icon("ico_redpaint"), Icon("ico_bluepaint") };
			paints._askItem_ID = "s08_ask_paint";
			paints._notItem_ID = "s08_not_paint";
			Make("a08_red_place", vase.transform, typeof(HintInScene));
			Make("a08_blue_place", vase.transform, typeof(HintInScene));
			Hidden("a08_red", vase.transform, new Vector3(-2, -1, -0.1f), typeof(SpriteRenderer));
			Hidden("a08_blue", vase.transform, new Vector3(2, -1, -0.1f), typeof(SpriteRenderer));
			Make("a08_basement_state_vaza", vase.transform, new Vector3(0, 0, 0.1f), typeof(SpriteRenderer));
			Hidden("a08_color_teapot", vase.transform, new Vector3(0, 0, 0.1f), typeof(SpriteRenderer));
			Sprite red = BlankSprite("paint_red"), blue = BlankSprite("paint_blue");
			GameObject teapot = Make("teapot", vase.transform, new Vector3(0, 0.5f, -0.1f));
			for (int i = 1; i <= 2; i++)
			{
				PartTeapot part = Hidden("part_" + i, teapot.transform, new Vector3(i - 1.5f, 0, 0), typeof(SpriteRenderer), typeof(BoxCollider2D)).AddComponent<PartTeapot>();
				part.GetComponent<Collider2D>().enabled = true;
				part.colorsPart = new System.Collections.Generic.List<Sprite> { BlankSprite("part_" + i + "_red"), BlankSprite("part_" + i + "_blue") };
				part.MainColor = i - 1;
			}
			GameObject mainBrush = Make("mainBrush", vase.transform, new Vector3(3, 1, -0.2f), typeof(SpriteRenderer));
			Brush brush = Blank(Make("rychka_brush", mainBrush.transform, typeof(SpriteRenderer), typeof(BoxCollider2D), typeof(AudioSource)).AddComponent<Brush>());
			brush.main = mainBrush;
			brush.mainColor = Hidden("brush_color", mainBrush.transform, Vector3.zero, typeof(SpriteRenderer));
			brush.bankaRed = GameObject.Find("a08_red");
			brush.bankaBlue = GameObject.Find("a08_blue");
			brush.arrColors = new System.Collections.Generic.List<Sprite> { red, blue };
			Make("color_red", vase.transform, new Vector3(-3, 1, -0.1f), typeof(SpriteRenderer), typeof(BoxCollider2D), typeof(ChangeColor)).GetComponent<ChangeColor>().Color = 0;
			Make("color_blue", vase.transform, new Vector3(-2, 1, -0.1f), typeof(SpriteRenderer), typeof(BoxCollider2D), typeof(ChangeColor)).GetComponent<ChangeColor>().Color = 1;
			Make("cansel_brush", vase.transform, new Vector3(3, 0, -0.1f), typeof(SpriteRenderer), typeof(BoxCollider2D), typeof(CanselBrash));
			Hidden("i08_teapot", vase.transform, new Vector3(0, 0.5f, -0.3f), typeof(SpriteRenderer), typeof(BoxCollider2D)).AddComponent<PickItem>().icoObject = Resources.Load<Texture2D>("GUI_materials/ico_teapot");
			PuzzleCloseUp("zone_KP_vaza", vase, new Vector3(-2, 0, 0)).AddComponent<OpenGameTeapot>();

			GameObject barrel = new GameObject("KP_bochka");
			Make("bochka", barrel.transform, typeof(SpriteRenderer), typeof(Animator));
			Teapot_water tap = Make("a08_teapot_water", barrel.transform, new Vector3(0, 0, -0.1f), typeof(BoxCollider2D)).AddComponent<Teapot_water>();
			tap.needItem = tap.name3 = Icon("ico_teapot");
			tap._askItem_ID = "s08_ask_water";
			tap._notItem_ID = "s08_not_water";
			GameObject full = Hidden("i08_teapotfull", barrel.transform, new Vector3(0, -1, -0.2f), typeof(SpriteRenderer), typeof(BoxCollider2D), typeof(LastPick));
			full.AddComponent<PickItem>().icoObject = Resources.Load<Texture2D>("GUI_materials/ico_teapot_full");
			PuzzleCloseUp("zone_KP_bochka", barrel, new Vector3(2, 0, 0));
		});
	}

	/// <summary>
	/// scene12, the study with the safe (Safe): the ring MainCircle turned by the buttons plus and
	/// minus sets the selected one of four digits (digit_0..3, the pointer strelochkaNumber over it);
	/// the safe's handle OpenSafe opens it at 2-1-3-2 (regulator, rychka_click).
	/// </summary>
	public static void Entry12()
	{
		Location("scene11", () =>
		{
			GameObject safe = Make("Safe", null, new Vector3(0, 0, 1));
			MainCircle ring = Blank(Make("ring", safe.transform, new Vector3(0, 1, 0), typeof(SpriteRenderer), typeof(AudioSource), typeof(HintInScene)).AddComponent<MainCircle>());
			for (int n = 0; n < 10; n++) ring.AllNumberts.Add(BlankSprite("digit" + n));
			for (int i = 0; i < 4; i++)
			{
				GameObject digit = Make("digit_" + i, safe.transform, new Vector3(i - 1.5f, -1, 0), typeof(SpriteRenderer), typeof(BoxCollider2D), typeof(ChangeNumber));
				digit.GetComponent<ChangeNumber>().Number = i;
				Make("up", digit.transform, new Vector3(0, 0.4f, 0), typeof(SpriteRenderer));
				Make("down", digit.transform, new Vector3(0, -0.4f, 0), typeof(SpriteRenderer));
				ring.Numbers.Add(digit);
			}
			Make("strelochkaNumber", safe.transform, new Vector3(-1.5f, -0.6f, -0.1f), typeof(SpriteRenderer));
			foreach (bool plus in new[] { true, false })
			{
				BtnMinusOrPlus button = Make(plus ? "plus" : "minus", safe.transform, new Vector3(plus ? 1.5f : -1.5f, 1, 0), typeof(SpriteRenderer), typeof(BoxCollider2D)).AddComponent<BtnMinusOrPlus>();
				button.Plus = plus;
				button.Circle = ring.gameObject;
			}
			Make("regulator", safe.transform, new Vector3(2.5f, 0, 0), typeof(SpriteRenderer)).transform.rotation = Quaternion.Euler(0, 0, 90);
			OpenSafe handle = Make("handle", safe.transform, new Vector3(2.5f, 0, -0.1f), typeof(SpriteRenderer), typeof(BoxCollider2D), typeof(HintInScene)).AddComponent<OpenSafe>();
			handle.IdStr = "s12_safe_closed";
			handle.IdStrOpen = "s12_safe_code";
			handle.Key = new System.Collections.Generic.List<int> { 2, 1, 3, 2 };
			Make("rychka_click", null, new Vector3(2.5f, 0, 2), typeof(BoxCollider2D), typeof(EventPick));
		});
	}
}
