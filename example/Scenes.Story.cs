// The story scenes' objects (scene data, as the engine would load them from the scene files): the
// first location with its door, diary, map, loupe and the two talks with Vincent (Events_00); the
// gipsy woman's camp (Events_14); the hall with the picture book, whose book page is a scene of its
// own (Events_16, Events_book); and the last location, whose final talk ends the game (Events_38).
// Named as the scripts look them up, with the project's own components. Art is blank.
using System;
using UnityEngine;

public static partial class Scenes
{
	/// <summary>The first location ("scene"): Vincent, the diary, the quill, the map, the hidden spot and the oiled door.</summary>
	public static void FirstScene()
	{
		Location("", delegate
		{
			Story.DialogBlock();
			GameObject.Find("Background").AddComponent<Events_00>();

			// The exit, opened by the door; leaving plays the "Movies" cutscene first.
			GameObject exit = Make("zone_door_00", null, new Vector3(3, 0, 0), typeof(SpriteRenderer), typeof(BoxCollider2D), typeof(HintChangeScene), typeof(Perexod));
			exit.GetComponent<Collider2D>().enabled = false;
			exit.GetComponent<HintChangeScene>().locationScene = "scene01";
			exit.GetComponent<Perexod>().scenesName = "scene01";
			Story.Movie("Movies", 3f);
			Story.Movie("Movies_2", 2f);

			// Vincent sends the player for the diary and the map, then talks: first talk, film, second talk.
			Make("vinsent", null, new Vector3(-3, 0, 0), typeof(SpriteRenderer));
			GameObject talk1 = Make("zone_bratavan_1", null, new Vector3(-3, 0, 0.5f), typeof(SpriteRenderer), typeof(BoxCollider2D));
			Bratavan_sent_diary sent = talk1.AddComponent<Bratavan_sent_diary>();
			sent._Vinc_diary_ID = "s00_vinc_diary";
			sent._map_ID = "s00_vinc_map";
			Story.Talk(talk1, "dialog_00_vinsent1");
			Story.Talk(Make("zone_bratavan", null, new Vector3(-3, 0, 0.6f), typeof(SpriteRenderer), typeof(BoxCollider2D)), "dialog_00_vinsent2");

			// The diary on the table, and the quill in the close-up of the cooler.
			Make("dnevnik", null, new Vector3(-1, -1, 0), typeof(SpriteRenderer), typeof(BoxCollider2D), typeof(AudioSource), typeof(Dnevnik_grab));
			Make("a14_diary_shadow", null, new Vector3(-1, -1.1f, 0.1f), typeof(SpriteRenderer));
			GameObject cool = Story.CloseUp("zone_KP_cool", "zKP_cool", new Vector3(1, 2, 0));
			Make("00_KPcool_pero", cool.transform, typeof(SpriteRenderer));
			Make("pero_zone", cool.transform, new Vector3(0.5f, 0, -0.1f), typeof(SpriteRenderer), typeof(BoxCollider2D), typeof(AudioSource), typeof(HintInScene), typeof(Pero_grab));
			Make("zone_IE", null, new Vector3(2, 2, 0), typeof(BoxCollider2D)).GetComponent<Collider2D>().enabled = false;

			// The map under six papers in its close-up; taken, it flies to the compass from map_on_click.
			GameObject maps = Story.CloseUp("zone_KP_map", "zKP_map", new Vector3(-2, 2, 0));
			GameObject map = Make("scenes_00_map", maps.transform, typeof(SpriteRenderer), typeof(BoxCollider2D), typeof(AudioSource), typeof(CursorZone), typeof(HintInScene));
			map.AddComponent<Map_grab>()._unacs_descr_ID = "s00_map_under";
			for (int i = 1; i <= 6; i++)
				Make("map_paper_" + i, maps.transform, new Vector3(0.2f * i, 0.1f, -0.1f * i), typeof(SpriteRenderer), typeof(BoxCollider2D), typeof(AudioSource), typeof(KP_map_paper));
			Make("map_on_click", null, new Vector3(20, 20, 0), typeof(SpriteRenderer), typeof(BoxCollider2D), typeof(MapGoHome));

			// The door's close-up: locked until the quill and the map are taken; its handle wants oil.
			GameObject door = Story.CloseUp("zone_KP_door", "zKP_door", new Vector3(3, 0, -0.2f));
			KP_action doorZone = GameObject.Find("zone_KP_door").GetComponent<KP_action>();
			doorZone.cond_1 = true;
			doorZone.cond_2 = true;
			doorZone._id_1_descr = "s00_door_pero";
			doorZone._id_2_descr = "s00_door_map";
			doorZone._id_1_2_descr = "s00_door_both";
			Door_trigger trigger = Make("a00_door_click", door.transform, new Vector3(0, 0, -0.1f), typeof(BoxCollider2D)).AddComponent<Door_trigger>();
			trigger._cond1_descr_ID = "s00_door_stuck";
			trigger._oiledAlr_ID = "s00_door_oiled";
			Make("handle", door.transform, typeof(SpriteRenderer), typeof(Animator));
			Make("door", null, new Vector3(3, 0, 0.2f), typeof(SpriteRenderer), typeof(AudioSource));

			// The hidden-object zone that the stuck door opens (its reward is the oil can), and the tips the scene's scripts call on.
			Make("hog", null, new Vector3(0, 2, 0), typeof(SpriteRenderer), typeof(Animator));
			GameObject hog = Make("zone_hog", null, new Vector3(0, 2, -0.1f), typeof(BoxCollider2D), typeof(HintInScene), typeof(Open_HOG));
			hog.GetComponent<Collider2D>().enabled = false;
			Open_HOG open = hog.GetComponent<Open_HOG>();
			open._levelNumber = "hog00";
			open.Type_HOG = "First";
			open.Gift_1 = Resources.Load<Texture2D>("GUI_materials/ico_masl");
			open.Gift_1_count = 1;
			StartTips();
			Story.Tip("Tutorial_11", typeof(HogTutorial), "s00_tip_hog");
			Story.Tip("Tutorial_5", typeof(GetMapTutorial), "s00_tip_map");

			// The spot the loupe reveals.
			Story.Hidden("s00_hidden", new Vector3(-2, -1.5f, 0));
		});
	}

	/// <summary>
	/// The gipsy camp (scene14): the woman's first talk hands over the sickle (Events_14), the
	/// sickle cuts the mushrooms in the tub (Sickle_kadka); her later talks wait behind closed zones:
	/// the mended mirror (mini-game 5) opens the portal and the second talk, which frees the key;
	/// the key opens the third talk, which frees the knife.
	/// </summary>
	public static void Scene14()
	{
		Location("scene13", delegate
		{
			Story.DialogBlock();
			Game5Entry();
			GameObject.Find("Background").AddComponent<Events_14>();
			Make("ciganka", null, new Vector3(-2, 0, 0.5f), typeof(SpriteRenderer), typeof(Animator));
			GameObject talk = Make("zona_dialog1", null, new Vector3(-2, 0, 0), typeof(SpriteRenderer), typeof(BoxCollider2D));
			Story.Talk(talk, "dialog_14_1");
			talk.AddComponent<EventPick>();
			foreach (string later in new[] { "zona_dialog2", "zona_dialog3" })
			{
				GameObject z = Make(later, null, new Vector3(-2, 0, 0.1f), typeof(SpriteRenderer), typeof(BoxCollider2D));
				Story.Talk(z, later.Replace("zona_dialog", "dialog_14_"));
				z.AddComponent<EventPick>();
				z.GetComponent<Collider2D>().enabled = false;
			}
			Story.Item("i14_sickle", "ico_sickle", new Vector3(-1.5f, -1, 0), false);
			Story.Item("i14_strangekey", "ico_strangekey", new Vector3(-1.5f, -1.5f, 0), false).AddComponent<HintInScene>();
			Story.Item("i14_bognoj", "ico_bognoj", new Vector3(-1, -1.5f, 0), false);
			foreach (string bog in new[] { "zona_bog1", "zona_bog3", "zona_bog5" })
				Make(bog, null, new Vector3(1, -2, 0), typeof(BoxCollider2D)).GetComponent<Collider2D>().enabled = false;

			Make("kadka_grib", null, new Vector3(2, -1, 0.5f), typeof(SpriteRenderer), typeof(Animator));
			Make("a14_grib", null, new Vector3(2, -0.8f, 0.4f), typeof(SpriteRenderer));
			Make("grib_kp", null, new Vector3(10, 10, 10), typeof(SpriteRenderer));
			Sickle_kadka tub = Make("zApply_sickle1", null, new Vector3(2, -1, 0), typeof(BoxCollider2D)).AddComponent<Sickle_kadka>();
			tub.needItem = tub.name3 = Resources.Load<Sprite>("GUI_materials/ico_sickle");
			tub._askItem_ID = "s14_ask_tub";
			tub._notItem_ID = "s14_not_tub";
			Story.Item("i14_grib1", "ico_grib", new Vector3(2, -1, -0.1f), false);

			GameObject exit = Make("zone_15", null, new Vector3(4, 0, 0), typeof(BoxCollider2D), typeof(HintChangeScene), typeof(Perexod));
			exit.GetComponent<Collider2D>().enabled = false;
			exit.GetComponent<HintChangeScene>().locationScene = "scene15";
			exit.GetComponent<Perexod>().scenesName = "scene15";
			Make("portal", null, new Vector3(3, 1, 0.5f), typeof(SpriteRenderer), typeof(Animator));
		});
	}

	/// <summary>
	/// The hall of scene16 (Events_16): the picture book (its page is the scene "book16"), the musket
	/// beside it, and the crown puzzle still closed.
	/// </summary>
	public static void Scene16()
	{
		Location("scene15", delegate
		{
			Game6Entry();
			GameObject.Find("Background").AddComponent<Events_16>();
			GameObject book = Make("zone_book", null, new Vector3(-2, 0, 0), typeof(BoxCollider2D), typeof(Perexod));
			book.GetComponent<Perexod>().scenesName = "book16";
			Make("myshket", null, new Vector3(-2, -0.5f, 0.5f), typeof(SpriteRenderer)).GetComponent<SpriteRenderer>().enabled = false;
			Make("kniga_zakruta", null, new Vector3(-2, 0, 0.5f), typeof(SpriteRenderer));
			Make("kniga_otkruta", null, new Vector3(-2, 0, 0.6f), typeof(SpriteRenderer)).GetComponent<SpriteRenderer>().enabled = false;
		});
	}

	/// <summary>The picture book (scene "book16"): opened, it takes a dragon, which frees the pistol drawn beside the musket (Events_book).</summary>
	public static void Book16()
	{
		Location("scene16", delegate
		{
			GameObject.Find("Background").AddComponent<Events_book>();
			Make("cartoon_book", null, new Vector3(0, 0, 0.5f), typeof(SpriteRenderer), typeof(Animator));
			Make("zClick_book", null, new Vector3(0, 0, 0), typeof(BoxCollider2D), typeof(Click_book));
			Dragon_place dragon = Make("zApply_dragon", null, new Vector3(0, 0, -0.1f), typeof(BoxCollider2D)).AddComponent<Dragon_place>();
			dragon.GetComponent<Collider2D>().enabled = false;
			dragon.needItem = dragon.name3 = Resources.Load<Sprite>("GUI_materials/ico_dragon");
			dragon._askItem_ID = "s16_ask_book";
			dragon._notItem_ID = "s16_not_book";
			Make("myshket", null, new Vector3(0.5f, 0, 0.4f), typeof(SpriteRenderer));
			Story.Item("i16_pistol", "ico_pistol", new Vector3(0, 0, -0.2f), false);
		});
	}

	/// <summary>
	/// The last location (scene38): the fallen man's close-up opens the first talk, the rope pulls
	/// him out, and the final talk, the last film and the credits follow (Events_38, CompliteGame).
	/// </summary>
	public static void Scene38()
	{
		Location("scene37", delegate
		{
			Story.DialogBlock();
			GameObject.Find("Background").AddComponent<Events_38>();
			Make("Page37_trig", null);
			Make("CompliteG", null, typeof(CompliteGame));
			Story.Movie("Movies", 3f);
			Make("A38_main", null, typeof(AudioSource));
			Make("mistik_mover", null, new Vector3(1, 0, 0.5f), typeof(SpriteRenderer));

			GameObject falldude = Story.CloseUp("zone_KP_falldude", "zKP_falldude", new Vector3(1, -1, 0));
			GameObject talk = Make("dialog_mys_1", falldude.transform, new Vector3(0, 1, -0.1f), typeof(BoxCollider2D), typeof(HintInScene));
			talk.GetComponent<Collider2D>().enabled = false;
			Story.Talk(talk, "dialog_38_1");
			talk.AddComponent<Start_dial1>();
			Rope_dude rope = Make("zApply_rope38", falldude.transform, new Vector3(0, -1, -0.1f), typeof(BoxCollider2D)).AddComponent<Rope_dude>();
			rope.GetComponent<Collider2D>().enabled = false;
			rope.needItem = rope.name3 = Resources.Load<Sprite>("GUI_materials/ico_rope38");
			rope._askItem_ID = "s38_ask_rope";
			rope._notItem_ID = "s38_not_rope";
			GameObject last = Make("dialog_mys_2", null, new Vector3(1, 0, 0.4f), typeof(BoxCollider2D));
			last.GetComponent<Collider2D>().enabled = false;
			Story.Talk(last, "dialog_38_2");
		});
	}

	/// <summary>Parts the story scenes are made of.</summary>
	static class Story
	{
		/// <summary>The veil a talk fades in behind its lines (Dialog's "dialogBlock"), in a location with talks.</summary>
		public static void DialogBlock()
		{
			if (GameObject.Find("dialogBlock") == null) Make("dialogBlock", null, new Vector3(0, 0, 1.8f), typeof(SpriteRenderer)).GetComponent<SpriteRenderer>().enabled = false;
		}

		public static GameObject Movie(string name, float seconds)
		{
			GameObject movie = Make(name, null, new Vector3(0, 0, -8), typeof(MeshRenderer), typeof(AudioSource));
			movie.AddComponent<global::Movie>().MT = new MovieTexture { duration = seconds };
			movie.GetComponent<MeshRenderer>().enabled = false;
			return movie;
		}

		/// <summary>A dialog on the zone: its lines are MAIN/name in WS_content.xml.</summary>
		public static Dialog Talk(GameObject zone, string name)
		{
			Dialog d = Blank(zone.AddComponent<Dialog>());
			d.nameDialogue = name;
			d.positionMessage_1 = Make(name + "_pos1", zone.transform, new Vector3(-2, 2, 0));
			d.positionMessage_2 = Make(name + "_pos2", zone.transform, new Vector3(2, 2, 0));
			d.modelF = Make(name + "_first", zone.transform, typeof(Animator));
			d.modelS = Make(name + "_second", zone.transform, typeof(Animator));
			return d;
		}

		/// <summary>A close-up zone (KP_action) and its panel, parked away until opened.</summary>
		public static GameObject CloseUp(string zone, string panel, Vector3 pos)
		{
			GameObject z = Make(zone, null, pos, typeof(SpriteRenderer), typeof(BoxCollider2D), typeof(CursorZone), typeof(HintInScene), typeof(KP_action));
			GameObject kp = Make(panel, null, new Vector3(10, 10, 10), typeof(SpriteRenderer));
			z.GetComponent<KP_action>().KP = kp;
			return kp;
		}

		/// <summary>A tutorial tip with its arrow.</summary>
		public static void Tip(string name, Type kind, string text)
		{
			GameObject tip = Make(name, null, new Vector3(0, 0, -5), typeof(BoxCollider2D));
			tip.GetComponent<Collider2D>().enabled = false;
			Make("tutor_arrow", tip.transform, typeof(SpriteRenderer));
			((MainTutorial)tip.AddComponent(kind)).ID_text = text;
		}

		/// <summary>The hidden spot (tag HiddenObject, collider off until the loupe finds it) and the loupe's effects.</summary>
		public static GameObject Hidden(string name, Vector3 pos)
		{
			GameObject hidden = Make(name, null, pos, typeof(SpriteRenderer), typeof(BoxCollider2D), typeof(HintInScene));
			hidden.tag = "HiddenObject";
			hidden.GetComponent<Collider2D>().enabled = false;
			Make("lupa_effect", null, pos, typeof(SpriteRenderer), typeof(Animator)).tag = "HiddenEffect";
			Make("finding_effect", null, pos, typeof(SpriteRenderer), typeof(Animator));
			return hidden;
		}

		/// <summary>An item lying in the scene, picked into the inventory as icon ico (a sprite under GUI_materials).</summary>
		public static GameObject Item(string name, string ico, Vector3 pos, bool pickable)
		{
			GameObject go = Make(name, null, pos, typeof(SpriteRenderer), typeof(BoxCollider2D));
			go.AddComponent<PickItem>().icoObject = Resources.Load<Texture2D>("GUI_materials/" + ico);
			go.GetComponent<Collider2D>().enabled = pickable;
			return go;
		}
	}
}
