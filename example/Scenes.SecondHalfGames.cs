// The mini-games of the second half (dials, maze, pieces, towers, wolves and sheep, clamps and lines,
// keys and locks) and the locations they are entered from, as the engine would load them from the
// scene files (engine data, not in the source): each builder makes the objects the scripts look up
// by name, with the project's own components and the inspector values they need. Art is blank.
// The frame of a mini-game scene (MiniGame) and the helpers Hidden and Starter are in Scenes.FirstHalfGames.cs;
// Icon and Step are in Scenes.Items.cs.
using System;
using System.Collections.Generic;
using UnityEngine;

public static partial class Scenes
{
	/// <summary>The mini-games of the second half and the locations they are entered from.</summary>
	static void RegisterSecondHalfGames()
	{
		Host.RegisterScene("MI_7_18", MiniGame7);
		Host.RegisterScene("MI_8_20", MiniGame8);
		Host.RegisterScene("MI_9_21", MiniGame9);
		Host.RegisterScene("MI_10_27", MiniGame10);
		Host.RegisterScene("MI_11_32", MiniGame11);
		Host.RegisterScene("MI_12_34", MiniGame12);
		Host.RegisterScene("MI_13_35", MiniGame13);
		Host.RegisterScene("scene18", Entry18);
		Host.RegisterScene("scene20", Entry20);
		Host.RegisterScene("scene21", Entry21);
		Host.RegisterScene("scene27", Entry27);
		Host.RegisterScene("scene32", Entry32);
		Host.RegisterScene("scene34", Entry34);
		Host.RegisterScene("scene35", Entry35);
		Host.RegisterScene("scene07", Scene07Telescope);
		Host.RegisterScene("scene07_theatre", Theatre07);
		Host.RegisterScene("scene24", Scene24Powders);
		Host.RegisterScene("scene30", Scene30Pool);
	}

	/// <summary>A zone of a location that opens a mini-game scene and puts its controller on the camera.</summary>
	static void G2Zone(string name, string scene, string controller, Vector3 pos)
	{
		InputGame zone = Make(name, null, pos, typeof(SpriteRenderer), typeof(BoxCollider2D), typeof(InputGame)).GetComponent<InputGame>();
		zone.nameScenes = scene;
		zone.nameClassGame = controller;
	}

	static GameObject G2Tag(GameObject go, string tag) { go.tag = tag; return go; }

	/// <summary>A piece lying in a close-up that the player drags (MoveItem) onto its place.</summary>
	static MoveItem G2Piece(string name, Transform parent, Vector3 pos)
	{
		MoveItem piece = Make(name, parent, pos, typeof(SpriteRenderer), typeof(BoxCollider2D)).AddComponent<MoveItem>();
		piece.Main = Sprite.Create(new Texture2D(), new Rect(0, 0, 100, 100), new Vector2(0.5f, 0.5f));
		piece.Main.name = name;
		piece.Block = Hidden(name + "_block", parent, pos, typeof(BoxCollider2D));
		return piece;
	}

	/// <summary>A close-up: its zone in the location, and its panel parked away until the zone opens it.</summary>
	static GameObject G2Closeup(string zone, string panel, Vector3 pos, params Type[] components)
	{
		GameObject z = Make(zone, null, pos, typeof(SpriteRenderer), typeof(BoxCollider2D), typeof(CursorZone), typeof(HintInScene), typeof(AudioSource), typeof(KP_action));
		GameObject kp = Make(panel, null, new Vector3(10, 10, 10), components);
		z.GetComponent<KP_action>().KP = kp;
		return kp;
	}

	// ---- the locations, with only a mini-game's entry and what its win writes there ----

	/// <summary>scene18: the portal zone that opens the crystal dials, and the way on to scene20.</summary>
	public static void Entry18()
	{
		Location("scene17", () =>
		{
			G2Zone("zone_portal", "MI_7_18", "Game_07_camera", new Vector3(1, 1, 0));
			Hidden("zone_20", null, new Vector3(4, 0, 0), typeof(SpriteRenderer), typeof(BoxCollider2D), typeof(HintInScene));
		});
	}

	/// <summary>scene20: the garden maze's zone.</summary>
	public static void Entry20()
	{
		Location("scene18", () =>
		{
			G2Zone("zone_MI_maze", "MI_8_20", "Game_08", new Vector3(1, 1, 0));
			Hidden("zone_21", null, new Vector3(4, 0, 0), typeof(SpriteRenderer), typeof(BoxCollider2D), typeof(HintInScene));
		});
	}

	/// <summary>scene21: the zone of the two-kind piece puzzle.</summary>
	public static void Entry21()
	{
		Location("scene20", () => G2Zone("zone_MI", "MI_9_21", "GameOnCamera09", new Vector3(1, 1, 0)));
	}

	/// <summary>scene27: the towers' zone, the birds' places and the rewards behind the game.</summary>
	public static void Entry27()
	{
		Location("scene26", () =>
		{
			G2Zone("zone_MI", "MI_10_27", "Camera_game_10", new Vector3(1, 1, 0));
			foreach (string n in new[] { "a27_p1", "a27_p2", "a27_p3", "popugay1" })
				Hidden(n, null, new Vector3(-2, 1, 1), typeof(SpriteRenderer));
			Hidden("i27_dollhand", null, new Vector3(2, -1, 1), typeof(SpriteRenderer), typeof(BoxCollider2D), typeof(HintInScene));
			Hidden("zone_29", null, new Vector3(4, 0, 0), typeof(SpriteRenderer), typeof(BoxCollider2D), typeof(HintInScene));
		});
	}

	/// <summary>scene32: the wolves-and-sheep zone, the animals' picture and the closed door.</summary>
	public static void Entry32()
	{
		Location("scene31", () =>
		{
			G2Zone("zone_MI", "MI_11_32", "Game_11_camera", new Vector3(1, 1, 0));
			Hidden("zverywki", null, new Vector3(1, 1, 1), typeof(SpriteRenderer));
			Make("door_close", null, new Vector3(4, 0, 1), typeof(SpriteRenderer), typeof(Animator));
			Hidden("door_open", null, new Vector3(4, 0, 1), typeof(SpriteRenderer));
			Hidden("zone_33", null, new Vector3(4, 0, 0), typeof(SpriteRenderer), typeof(BoxCollider2D), typeof(HintInScene));
		});
	}

	/// <summary>scene34: the clamps' zone, the plan on the door and the door.</summary>
	public static void Entry34()
	{
		Location("scene33", () =>
		{
			G2Zone("zone_MI", "MI_12_34", "Camera_13", new Vector3(1, 1, 0));
			Make("planwet", null, new Vector3(4, 0, 1), typeof(SpriteRenderer));
			Make("door_close", null, new Vector3(4, 0, 1), typeof(SpriteRenderer));
			Hidden("door_open", null, new Vector3(4, 0, 1), typeof(SpriteRenderer));
			Hidden("zone_35", null, new Vector3(4, 0, 0), typeof(SpriteRenderer), typeof(BoxCollider2D), typeof(HintInScene));
		});
	}

	/// <summary>scene35: the zone of the keys and locks.</summary>
	public static void Entry35()
	{
		Location("scene34", () => G2Zone("zone_MI", "MI_13_35", "Game_13_Camera", new Vector3(1, 1, 0)));
	}

	// ---- the mini-games ----

	/// <summary>
	/// Game 7, crystal dials (from scene18): the crystal kamen brought with ico_kamen, three dials
	/// that turn a tenth at a click; dial_1 stands at 8 and needs 9, dial_2 at 9 needs 0, dial_3 at 3
	/// needs 5.
	/// </summary>
	public static void MiniGame7()
	{
		MiniGame("scene18", "GAME_7", "Game_07_camera", () =>
		{
			Starter<StartGame_07>("StartGame", "ico_kamen", new Vector3(0, 2, 0))._askBlah_ID = "s18mi_ask";
			Hidden("kamen", null, new Vector3(0, 2, 1), typeof(SpriteRenderer));
			Hidden("kamen_refleks", null, new Vector3(0, 2, 0.5f), typeof(SpriteRenderer));
			int[] current = { 8, 9, 3 }, need = { 9, 0, 5 };
			for (int i = 0; i < 3; i++)
			{
				Clock dial = Make("dial_" + (i + 1), null, new Vector3(-2 + 2 * i, 0, 0), typeof(SpriteRenderer), typeof(BoxCollider2D), typeof(Clock)).GetComponent<Clock>();
				dial.currentClock = current[i];
				dial.needClock = need[i];
			}
		});
	}

	/// <summary>
	/// Game 8, the garden maze (from scene20): four sections; from svet_1 up to svet_2, right to
	/// svet_3, and up again into svet_4, the way out. The arrows show only where a section leads.
	/// </summary>
	public static void MiniGame8()
	{
		MiniGame("scene20", "", "Game_08", () =>
		{
			Make("kyrsor", null, new Vector3(0, 0, -1), typeof(SpriteRenderer));
			string[] arrows = { "arrowLeft", "arrowRight", "arrowTop", "arrowBack" };
			Vector3[] at = { new Vector3(-4, 0, 0), new Vector3(4, 0, 0), new Vector3(0, 3, 0), new Vector3(0, -3, 0) };
			for (int i = 0; i < 4; i++)
			{
				GameObject arrow = Make(arrows[i], null, at[i], typeof(SpriteRenderer), typeof(BoxCollider2D));
				Hidden("hover", arrow.transform, Vector3.zero, typeof(SpriteRenderer));
				arrow.AddComponent<Arrows>().arrType = (Arrows.ArrowsType)i;
			}
			SectioMaze[] s = new SectioMaze[4];
			for (int i = 0; i < 4; i++)
			{
				GameObject section = Hidden("svet_" + (i + 1), null, new Vector3(0, 0, 5), typeof(SpriteRenderer));
				Make("pos", section.transform, new Vector3(-1.5f + i, -1 + i * 0.5f, 0));
				s[i] = section.AddComponent<SectioMaze>();
				s[i].background = Hidden("svet_" + (i + 1) + "_back", null, new Vector3(0, 0, 6), typeof(SpriteRenderer));
			}
			s[0].Top = s[1];
			s[1].Back = s[0]; s[1].Right = s[2];
			s[2].Left = s[1]; s[2].Top = s[3];
			s[3].completeGame = true;
		});
	}

	/// <summary>
	/// Game 9, pieces of two kinds (from scene21): the werewolf chip (brought with ico_fishka) must go
	/// from spot 5 to spot 2 along the path; the cards card_1 and card_2 lie in each other's slot.
	/// The fang behind the door is the reward.
	/// </summary>
	public static void MiniGame9()
	{
		MiniGame("scene21", "GAME_9", "GameOnCamera09", () =>
		{
			Starter<StartGame_09>("StartGame", "ico_fishka", new Vector3(-4, 2, 0))._askBlah_ID = "s21mi_ask";
			Vector3[] spot = { Vector3.zero, new Vector3(-3, 0, 0), new Vector3(-1, 0, 0), new Vector3(1, 0, 0), new Vector3(3, 0, 0), new Vector3(3, -2, 0) };
			FirstPart chip = Hidden("fishka_oboroten", null, spot[5], typeof(SpriteRenderer), typeof(BoxCollider2D)).AddComponent<FirstPart>();
			chip.CurrentPos = 5;
			chip.NeedPos = 2;
			int[][] from = { null, new[] { 2 }, new[] { 5, 1, 3 }, new[] { 2 }, new[] { 3, 5 }, new[] { 2, 4 } };
			for (int i = 1; i <= 5; i++)
			{
				MoveFirst m = Make("spot_" + i, null, spot[i] + new Vector3(0, 0, 1), typeof(SpriteRenderer), typeof(BoxCollider2D)).AddComponent<MoveFirst>();
				m.MainNumberPosition = i;
				m.HavePath = new List<int>(from[i]);
			}
			iTweenPath path = Make("path", null).AddComponent<iTweenPath>();
			path.pathName = "path";
			path.nodes = new List<Vector3> { spot[5], new Vector3(0, -2, 0), spot[2] };
			Hidden("block", null, new Vector3(0, 0, -2), typeof(BoxCollider2D));
			for (int i = 1; i <= 2; i++)
			{
				SecondPart card = Make("card_" + i, null, new Vector3(-2 + 2 * i, 2, 0), typeof(SpriteRenderer), typeof(BoxCollider2D)).AddComponent<SecondPart>();
				card.CurrentSlot = i;
				card.MainSlot = 3 - i;
			}
			Hidden("i21mi_fang", null, new Vector3(4, 2, 0), typeof(SpriteRenderer), typeof(BoxCollider2D), typeof(HintInScene))
				.AddComponent<PickItem>().icoObject = Resources.Load<Texture2D>("GUI_materials/ico_fang");
			Make("door", null, new Vector3(4, 2, 1), typeof(SpriteRenderer), typeof(Animator));
			Make("kluk", null, new Vector3(4, 2, 0.5f), typeof(SpriteRenderer));
			Make("Events", null, typeof(Events_09MI));
		});
	}

	/// <summary>
	/// Game 10, towers (from scene27): four birds go on their places (ico_whitebird, ico_greenbird,
	/// ico_bluebird, ico_redbird); then the two parts on tower 1 must stand in the same order on
	/// tower 3, moving only a top part, onto another tower with room.
	/// </summary>
	public static void MiniGame10()
	{
		MiniGame("scene27", "GAME_8", "Camera_game_10", () =>
		{
			StartGame_10 start = Make("StartGame", null, new Vector3(0, 3, 0), typeof(SpriteRenderer), typeof(BoxCollider2D)).AddComponent<StartGame_10>();
			start._askOskolok_ID = "s27mi_ask";
			start._notOskolok_ID = "s27mi_wrongitem";
			string[] birds = { "whitebird", "greenbird", "bluebird", "redbird" };
			for (int i = 0; i < 4; i++)
			{
				GameObject place = G2Tag(Hidden("place_" + birds[i], null, new Vector3(-3 + 2 * i, 3, 0), typeof(SpriteRenderer), typeof(ComplexHint)), "HINT");
				place.GetComponent<ComplexHint>().ActiveItem = Icon("ico_" + birds[i]);
				start.ch.Add(place.GetComponent<ComplexHint>());
			}
			Make("Block", null, new Vector3(0, 0, -2), typeof(BoxCollider2D));
			MainTower[] towers = new MainTower[3];
			for (int i = 0; i < 3; i++)
			{
				Vector3 foot = new Vector3(-3 + 3 * i, -2, 0);
				towers[i] = Hidden("tower_" + (i + 1), null, foot, typeof(SpriteRenderer), typeof(BoxCollider2D)).AddComponent<MainTower>();
				towers[i].NamePath = "Tower" + (i + 1);
				towers[i].NumberTower = i + 1;
				towers[i].CountPart = 2;
				towers[i].slots_1 = new List<Vector3> { foot + new Vector3(0, 0.5f, -1), foot + new Vector3(0, 1.5f, -1) };
				iTweenPath path = Make("path_tower" + (i + 1), null).AddComponent<iTweenPath>();
				path.pathName = "Tower" + (i + 1);
				path.nodes = new List<Vector3> { foot + new Vector3(0, 4, -1), foot + new Vector3(0, 3, -1) };
			}
			GameObject parts = G2Tag(Make("parts", null), "HINT1");
			for (int i = 1; i <= 2; i++)
			{
				PartTower part = Hidden("part_" + i, parts.transform, towers[0].slots_1[i - 1], typeof(SpriteRenderer), typeof(BoxCollider2D)).AddComponent<PartTower>();
				part.GetComponent<Collider2D>().enabled = true;
				part.Effect = part.GetComponent<SpriteRenderer>();
				part.currentMT = towers[0];
				part.curInTower = i;
				part.NumberPart = 3;
				part.NumberInTower = i;
			}
			towers[0].currentEmpty = 2;
			G2Tag(Hidden("towers_done", null, new Vector3(0, -2, -1), typeof(SpriteRenderer)), "HINT4");
		});
	}

	/// <summary>
	/// Game 11, wolves and sheep (from scene32): seven places in a row, the three wolves (brought
	/// with ico_volki) on s1..s3 and the sheep on s7. The wolves must stand on s2..s4 and the sheep
	/// on s6; an animal only steps to a free neighbour that has no animal of the other kind beside it.
	/// </summary>
	public static void MiniGame11()
	{
		MiniGame("scene32", "GAME_10", "Game_11_camera", () =>
		{
			StartGame_11 start = Starter<StartGame_11>("StartGame", "ico_volki", new Vector3(0, 3, 0));
			start._askOskolok_ID = "s32mi_ask";
			start._notOskolok_ID = "s32mi_wrongitem";
			WS_Slot[] s = new WS_Slot[8];
			for (int i = 1; i <= 7; i++)
			{
				GameObject slot = Make("s" + i, null, new Vector3(-6 + 1.5f * i, 0, 1), typeof(BoxCollider2D));
				if (i >= 2 && i <= 4) slot.tag = "HINT1";
				if (i == 6) slot.tag = "HINT";
				s[i] = slot.AddComponent<WS_Slot>();
			}
			for (int i = 1; i <= 7; i++)
			{
				s[i].CanMoves = new List<WS_Slot>();
				if (i > 1) s[i].CanMoves.Add(s[i - 1]);
				if (i < 7) s[i].CanMoves.Add(s[i + 1]);
			}
			for (int i = 1; i <= 3; i++)
			{
				s[i].Animal = G2Tag(Hidden("volk_" + i, null, s[i].transform.position + new Vector3(0, 0, -1), typeof(SpriteRenderer)), "sword2");
				s[i].currentAnimal = WS_Slot.Animals.wolf;
			}
			s[7].Animal = G2Tag(Make("ovca", null, s[7].transform.position + new Vector3(0, 0, -1), typeof(SpriteRenderer)), "sword3");
			s[7].currentAnimal = WS_Slot.Animals.sheep;
		});
	}

	/// <summary>
	/// Game 12, clamps and lines (from scene34): started with an empty hand on the screen; two lines
	/// of rope (a hundred strands each, the clamp at the end) hang on hooks 1 and 2 and are joined
	/// when their clamps hang on hooks 3 and 4.
	/// </summary>
	public static void MiniGame12()
	{
		MiniGame("scene34", "GAME_13", "Camera_13", () =>
		{
			// The starter wants an empty hand; its ComplexHint holds a blank item that no inventory item matches.
			Blank(Make("StartGame", null, new Vector3(0, 3, 0), typeof(SpriteRenderer), typeof(BoxCollider2D), typeof(ComplexHint), typeof(StartGame_13)).GetComponent<ComplexHint>());
			Make("Ekran_MI", null, new Vector3(0, 0, 3), typeof(SpriteRenderer), typeof(Animator));
			Hookup[] hooks = new Hookup[5];
			for (int i = 1; i <= 4; i++)
				hooks[i] = Make("hook_" + i, null, new Vector3(-4.5f + 2 * i, 1, 0), typeof(SpriteRenderer), typeof(BoxCollider2D)).AddComponent<Hookup>();
			for (int n = 1; n <= 2; n++)
			{
				Lines line = Make("line_" + n, null, new Vector3(-4.5f + 2 * n, -2, 0)).AddComponent<Lines>();
				for (int i = 0; i < 100; i++)
					Make("strand_" + i, line.transform, new Vector3(0, i * 0.03f, 0), typeof(LineRenderer));
				GameObject end = Make("end_" + n, null, hooks[n].transform.position + new Vector3(0, 0, 0.5f));
				end.transform.SetParent(line.transform, true);
				Clamp clamp = Make("clamp_" + n, end.transform, Vector3.zero, typeof(SpriteRenderer), typeof(BoxCollider2D)).AddComponent<Clamp>();
				Make("jaw", clamp.transform, typeof(SpriteRenderer));
				clamp.hook = hooks[n];
				hooks[n].clamp = clamp;
				line.SpriteRender = Hidden("light_" + n, null, new Vector3(0, -3, 0), typeof(SpriteRenderer));
				line.Finish = new List<Hookup> { hooks[n + 2] };
			}
		});
	}

	/// <summary>
	/// Game 13, keys and locks (from scene35): two keys, each opens the lock of its number; the
	/// carried key is drawn on MainKey and flies along the lock's OK path, or back along NO.
	/// </summary>
	public static void MiniGame13()
	{
		MiniGame("scene35", "", "Game_13_Camera", () =>
		{
			GameObject mainKey = Hidden("MainKey", null, new Vector3(30, 30, -1), typeof(SpriteRenderer));
			Hidden("blockBrush", null, new Vector3(0, 0, -3), typeof(BoxCollider2D));
			for (int i = 1; i <= 2; i++)
			{
				Vector3 keyAt = new Vector3(-4 + 2 * i, -2, 0), lockAt = new Vector3(-4 + 2 * i, 2, 0);
				GameKey key = Make("key_" + i, null, keyAt, typeof(SpriteRenderer), typeof(BoxCollider2D)).AddComponent<GameKey>();
				key.NumberLock = i;
				key.PartTwoKey = Make("key_" + i + "_part", null, keyAt + new Vector3(0, 0.3f, 0), typeof(SpriteRenderer)).GetComponent<SpriteRenderer>();
				key.Keys = Sprite.Create(new Texture2D(), new Rect(0, 0, 100, 100), new Vector2(0.5f, 0.5f));
				GameObject lockGo = Make("lock_" + i, null, lockAt, typeof(SpriteRenderer), typeof(BoxCollider2D));
				GameLock gl = lockGo.AddComponent<GameLock>();
				gl.NumberKey = i;
				gl.MainKey = mainKey;
				gl.OpenKey = Make("lock_" + i + "_key", lockGo.transform, typeof(SpriteRenderer));
				gl.OpenKey.SetActive(false);
				gl.OpenLock = Make("lock_" + i + "_open", lockGo.transform, typeof(SpriteRenderer));
				gl.OpenLock.SetActive(false);
				gl.OK = Make("lock_" + i + "_ok", lockGo.transform).AddComponent<iTweenPath>();
				gl.OK.nodes = new List<Vector3> { lockAt + new Vector3(0, -1, -1), lockAt + new Vector3(0, 0, -1) };
				gl.NO = Make("lock_" + i + "_no", lockGo.transform).AddComponent<iTweenPath>();
				gl.NO.nodes = new List<Vector3> { lockAt + new Vector3(0, -1, -1), keyAt + new Vector3(0, 0, -1) };
			}
		});
	}
	// ---- the scene puzzles of the same kind ----

	/// <summary>
	/// scene07: the telescope. The parts (ico_teleskop_parts) go on its stand zApply_teleskop and the
	/// lens (ico_teleskop_linza) on a07_teleskop_linza (or the stand), in either order; then its
	/// close-up opens, and each part is dragged onto its place tele1..tele5. The theatre's view opens
	/// from zona_KP_theatre.
	/// </summary>
	public static void Scene07Telescope()
	{
		Location("scene06", () =>
		{
			Telescop_parts stand = Make("zApply_teleskop", null, new Vector3(-2, 0, 0), typeof(SpriteRenderer), typeof(BoxCollider2D)).AddComponent<Telescop_parts>();
			stand.ApplyObject = new List<Sprite> { Icon("ico_teleskop_parts"), Icon("ico_teleskop_linza") };
			stand._askItem_ID = "s07_ask_teleskop";
			stand._notItem_ID = "s07_not_teleskop";
			Make("a07_teleskop_parts", null, new Vector3(-2, 0, 1), typeof(SpriteRenderer), typeof(HintInScene), typeof(AudioSource));
			GameObject lens = Make("a07_teleskop_linza", null, new Vector3(-3, 0, 0), typeof(SpriteRenderer), typeof(BoxCollider2D), typeof(HintInScene), typeof(AudioSource));
			Step(lens.AddComponent<Telescop_linza>(), Icon("ico_teleskop_linza"), "s07_ask_teleskop", "s07_not_teleskop");
			Make("a07_block", null, new Vector3(2, 1, -1), typeof(BoxCollider2D));
			Make("a07_block_ask", null, new Vector3(2, 1, -1.1f), typeof(BoxCollider2D));
			Make("TeleskoCompleteClip", null, new Vector3(-2, 0, -1), typeof(SpriteRenderer), typeof(Animator));
			Hidden("a07_loftteleskop", null, new Vector3(2, 2, 1), typeof(SpriteRenderer));
			GameObject movie = Make("Movies", null, new Vector3(0, 0, -6), typeof(MeshRenderer), typeof(AudioSource));
			movie.AddComponent<Movie>().MT = new MovieTexture { duration = 2f };
			movie.GetComponent<MeshRenderer>().enabled = false;
			Hidden("blockBrush", null, new Vector3(0, -3, -3), typeof(BoxCollider2D));
			GameObject kp = G2Closeup("zone_KP_teleskop", "zKP_teleskop", new Vector3(2, 1, 0), typeof(AudioSource), typeof(Telescop_check));
			Make("a07_tele_svet_ves", kp.transform, new Vector3(0, 0, -0.1f), typeof(SpriteRenderer));
			string[] placeholder = { "a07_main_teleskop3", "a07_main_teleskop1", "a07_main_teleskop4", "a07_main_teleskop2", "a07_main_teleskop_steklo" };
			Type[] places = { typeof(Tele1), typeof(Tele2), typeof(Tele3), typeof(Tele4), typeof(Tele5) };
			for (int i = 1; i <= 5; i++)
			{
				Hidden(placeholder[i - 1], kp.transform, new Vector3(-3 + i, 2, -0.1f), typeof(SpriteRenderer));
				MoveItem piece = G2Piece("part" + i, kp.transform, new Vector3(-3 + i, -2, -0.2f));
				piece.GetComponent<SpriteRenderer>().enabled = piece.GetComponent<Collider2D>().enabled = false;
				Sprite part = piece.Main;
				GameObject neon = Hidden("neon" + i, kp.transform, new Vector3(-3 + i, 1, -0.15f), typeof(SpriteRenderer));
				GameObject place = Make("tele" + i, kp.transform, new Vector3(-3 + i, 1, -0.1f), typeof(SpriteRenderer), typeof(BoxCollider2D), typeof(AudioSource));
				place.GetComponent<SpriteRenderer>().enabled = false;
				Glow1 glow = place.AddComponent<Glow1>();
				glow.needpart = part;
				glow.neonpart = neon;
				Step((Apply)place.AddComponent(places[i - 1]), part, "s07_ask_part", "s07_not_part");
			}
			Make("zona_KP_theatre", null, new Vector3(-4, 2, 0), typeof(SpriteRenderer), typeof(BoxCollider2D), typeof(Perexod)).GetComponent<Perexod>().scenesName = "scene07_theatre";
		});
	}

	/// <summary>
	/// The theatre's view of scene07: the detective figure (ico_sherlok) goes on the stage, then the
	/// five costume pieces lying before it are dragged onto him; dressed, he opens the curtain, and
	/// behind it lie the lens and the red paint. Taking the last of them leads back to scene07.
	/// </summary>
	public static void Theatre07()
	{
		Location("scene07", () =>
		{
			Transform background = GameObject.Find("Background").transform;
			Step(Make("a07_steele_theatre", null, new Vector3(0, 1, 0), typeof(SpriteRenderer), typeof(BoxCollider2D)).AddComponent<Sherlock_theatre>(), Icon("ico_sherlok"), "s07_ask_theatre", "s07_not_theatre");
			Make("StartGame", null, new Vector3(0, 1, 0.5f), typeof(BoxCollider2D));
			Make("sherlok_mover", null, new Vector3(0, 1, 0.2f), typeof(SpriteRenderer), typeof(Animator));
			Make("shtora", null, new Vector3(0, 0, 0.3f), typeof(SpriteRenderer), typeof(Animator));
			Make("Theatre", null, typeof(GameTheatre));
			Make("Ap_07_theatre", null, typeof(Theatre_check));
			foreach (string worn in new[] { "lypa_v_ryke", "tapok_left", "tapok_right", "sherlok_poyas", "sherlok_kepi", "sherlok_nakidka" })
				Hidden(worn, null, new Vector3(0, 1, 0.1f), typeof(SpriteRenderer));
			string[] pieces = { "lupa", "tapki", "belt", "kepi", "plash" };
			Type[] places = { typeof(Lupa07_place), typeof(Tapki_place), typeof(Belt_place), typeof(Kepi_place), typeof(Plash_place) };
			for (int i = 0; i < 5; i++)
			{
				Sprite piece = G2Piece("th_" + pieces[i], null, new Vector3(-4 + 2 * i, -2, 0)).Main;
				GameObject place = Make(pieces[i] + "_place", null, new Vector3(-1 + 0.5f * i, 1, -0.1f), typeof(BoxCollider2D), typeof(AudioSource));
				Step((Apply)place.AddComponent(places[i]), piece, "s07_ask_part", "s07_not_part");
			}
			string[,] rewards = { { "i07_linza", "ico_teleskop_linza" }, { "i07_redpaint", "ico_redpaint" } };
			for (int i = 0; i < 2; i++)
			{
				GameObject reward = Hidden(rewards[i, 0], background, new Vector3(-1 + 2 * i, 2, -11), typeof(SpriteRenderer), typeof(BoxCollider2D), typeof(HintInScene));
				reward.GetComponent<SpriteRenderer>().enabled = true;
				reward.AddComponent<PickItem>().icoObject = Resources.Load<Texture2D>("GUI_materials/" + rewards[i, 1]);
				reward.AddComponent<Theatre_exit>();
			}
			Hidden("blockBrush", null, new Vector3(0, -3, -3), typeof(BoxCollider2D));
		});
	}

	/// <summary>
	/// scene24: the powder boxes in their close-up; the powder turns up in the fourth box looked into.
	/// </summary>
	public static void Scene24Powders()
	{
		Location("scene23", () =>
		{
			GameObject kp = G2Closeup("zone_KP_poroshok", "KP_poroshok", new Vector3(2, 0, 0));
			Make("poroshki", kp.transform, typeof(SpriteRenderer), typeof(Animator));
			Make("papier_down_snd", kp.transform, typeof(AudioSource));
			GameObject powder = Hidden("i24_powder", kp.transform, new Vector3(0, -1, -0.2f), typeof(SpriteRenderer), typeof(BoxCollider2D), typeof(HintInScene));
			for (int i = 1; i <= 4; i++)
			{
				MiniGame_Box box = Make("box_" + i, kp.transform, new Vector3(-5 + 2 * i, 0, -0.1f), typeof(SpriteRenderer), typeof(BoxCollider2D)).AddComponent<MiniGame_Box>();
				box.OpenAnim = "box" + i + "_open";
				box.CloseAnim = "box" + i + "_close";
				box.Box = powder;
			}
		});
	}

	/// <summary>
	/// scene30: the pool in its close-up takes three things, ico_griball, ico_colba and ico_potion,
	/// in any order; charged, it wakes the hidden-object place and the mini-game zone.
	/// </summary>
	public static void Scene30Pool()
	{
		Location("scene29", () =>
		{
			GameObject kp = G2Closeup("zone_KP_omut", "zKP_omut", new Vector3(2, 0, 0));
			Veshchestva_omut pool = Make("zApply_omut_veshchestva", kp.transform, new Vector3(0, 0, -0.1f), typeof(SpriteRenderer), typeof(BoxCollider2D)).AddComponent<Veshchestva_omut>();
			pool._askVeshchestva_ID = "s30_ask_omut";
			pool._notVeshchestva_ID = "s30_not_omut";
			Make("omut_teleport", kp.transform, new Vector3(0, 0, -0.2f), typeof(SpriteRenderer), typeof(Animator));
			Make("hog", null, new Vector3(-3, 1, 1), typeof(SpriteRenderer), typeof(Animator));
			Make("dura", null, new Vector3(3, 1, 1), typeof(SpriteRenderer), typeof(Animator));
			Hidden("zone_HOG", null, new Vector3(-3, 1, 0), typeof(SpriteRenderer), typeof(BoxCollider2D), typeof(HintOnHog));
			Hidden("zone_MI", null, new Vector3(3, 1, 0), typeof(SpriteRenderer), typeof(BoxCollider2D));
			Make("zona_bog1", null, new Vector3(0, -2, 0), typeof(BoxCollider2D));
			Hidden("zona_bog2", null, new Vector3(0, -2, 0), typeof(BoxCollider2D));
			Make("lokaciya", null, typeof(AudioSource));
		});
	}
}
