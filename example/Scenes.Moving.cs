// Two locations joined by an exit and the back button, and a hidden-object scene (scene data, as the
// engine would load it from the scene files): scene01 hangs a sword on a tapestry (MainApply), which
// opens the way to scene05; scene05 clears the fog with the weather device (Pogodnik_apply), which
// retags a zone and opens scene06 on the map, and holds the sewer's hidden-object zone (hog05, its
// second search: a chest lock and a safe). Named as the scripts look them up. Art is blank; item
// sprites are the placeholders under Resources/GUI_materials.
using System.Collections.Generic;
using UnityEngine;

public static partial class Scenes
{
	/// <summary>An exit to <paramref name="scene"/> (Perexod), with its hint of the location.</summary>
	static GameObject Way(string name, string scene, Vector3 pos)
	{
		GameObject go = Make(name, null, pos, typeof(SpriteRenderer), typeof(BoxCollider2D), typeof(CursorZone), typeof(HintChangeScene), typeof(Perexod));
		go.GetComponent<HintChangeScene>().locationScene = scene;
		go.GetComponent<Perexod>().scenesName = scene;
		return go;
	}

	/// <summary>An item lying in the scene; picking it puts <paramref name="ico"/> into the inventory.</summary>
	static GameObject Lying(string name, string ico, Vector3 pos)
	{
		GameObject go = Make(name, null, pos, typeof(SpriteRenderer), typeof(BoxCollider2D));
		go.AddComponent<PickItem>().icoObject = Resources.Load<Texture2D>("GUI_materials/" + ico);
		return go;
	}

	/// <summary>
	/// The hall: a sword to pick, and the tapestry hook that takes it (MainApply): the hook goes, the
	/// sword hangs, the tapestry stays drawn aside, the gobelin check records the sword, the hint moves
	/// on to the chest, and the exit to scene05 behind the tapestry can be clicked.
	/// </summary>
	public static void Scene01()
	{
		Location("scene", delegate
		{
			Lying("i01_shpaga", "ico_shpaga", new Vector3(-3, -1, 0));
			Make("a01_hook", null, new Vector3(1, 1, 0.5f), typeof(SpriteRenderer));
			Make("a01_sword_hung", null, new Vector3(1, 1, 0.4f), typeof(SpriteRenderer)).GetComponent<SpriteRenderer>().enabled = false;
			Make("a01_gobelen", null, new Vector3(2, 1, 0.6f), typeof(SpriteRenderer), typeof(Animator));
			Make("Zone", null, typeof(CheckGob));
			Make("a01_chest", null, new Vector3(-2, 1, 0), typeof(SpriteRenderer), typeof(HintInScene));
			Way("zone_05", "scene05", new Vector3(3, 0, 0)).GetComponent<Collider2D>().enabled = false;

			GameObject hook = Make("zApply_sword", null, new Vector3(1, 1, 0), typeof(SpriteRenderer), typeof(BoxCollider2D), typeof(HintInScene));
			HintInScene hint = hook.GetComponent<HintInScene>();
			hint.state = hint.ready = true;
			hint.namesGameObject = new List<string> { "a01_chest" };
			hint.namesScenes = new List<string> { "scene01" };
			hint.stateList = new List<bool> { true };
			hint.readyList = new List<bool> { true };
			hint.indexList = new List<int> { 0 };
			MainApply apply = hook.AddComponent<MainApply>();
			apply.needItem = Resources.Load<Sprite>("GUI_materials/ico_shpaga");
			apply.name3 = apply.needItem;
			apply._askItem_ID = "s01_ask_hook";
			apply._notItem_ID = "s01_not_hook";
			apply.AO = new List<MainApply.ActionObject>
			{
				new MainApply.ActionObject { name = "a01_hook", nameScenes = "", Param = MainApply.Parametrs.Delet },
				new MainApply.ActionObject { name = "a01_sword_hung", nameScenes = "", Param = MainApply.Parametrs.SpriteOn },
				new MainApply.ActionObject { name = "zone_05", nameScenes = "", Param = MainApply.Parametrs.ColliderOn },
			};
			apply.SA = new List<MainApply.SaveAnim> { new MainApply.SaveAnim { nameClip = "a01_gobelen", nameAnim = "gobelen_open", nameScenes = "" } };
			apply.SP = new List<MainApply.SaveParam> { new MainApply.SaveParam { nameObject = "Zone", nameScript = "CheckGob", nameParam = "_Sword", State = true, nameScenes = "" } };
		});
	}

	/// <summary>
	/// The foggy yard: the weather device to pick and its stand (Pogodnik_apply), which clears the
	/// fog, marks the sewer hatch for the loupe and opens scene06 (behind zona_06) on the map.
	/// </summary>
	public static void Scene05()
	{
		Location("scene01", delegate
		{
			Lying("i05_pogodnik", "ico_pogodnik", new Vector3(-3, -1, 0));
			Make("zApply_pogodnik", null, new Vector3(1, 1, 0), typeof(SpriteRenderer), typeof(BoxCollider2D), typeof(Pogodnik_apply));
			Make("zone_KP_sewers", null, new Vector3(-1, 1, 0), typeof(SpriteRenderer), typeof(BoxCollider2D));
			Make("recovery", null, new Vector3(0, 0, 0.5f), typeof(SpriteRenderer), typeof(Animator));
			Way("zona_06", "scene06", new Vector3(3, 0, 0)).GetComponent<Collider2D>().enabled = false;

			// The sewer's hidden-object zone, on its second search.
			Open_HOG hog = Make("zone_HOG_05", null, new Vector3(-1, -2, 0), typeof(SpriteRenderer), typeof(BoxCollider2D), typeof(HintInScene)).AddComponent<Open_HOG>();
			hog._levelNumber = "hog05";
			hog._isHOG = true;
			hog.Type_HOG = "Second";
			hog.Gift_2 = Resources.Load<Texture2D>("GUI_materials/ico_pogodnik");
			hog.Gift_2_count = 1;
		});
	}

	/// <summary>
	/// The sewer's hidden-object scene (hog05, list MAIN/hog05 of the HOG_Second objects): a coin,
	/// and a chest whose lock takes the key lying beside it (MassApply); the safe opens with 407
	/// (HogSeif, its buttons BtnSeif, its opener OpenSeif).
	/// </summary>
	public static void Hog05()
	{
		GameObject block = HogScene("scene05");
		if (GameObject.Find("BlockItem") == null) Make("BlockItem", null, new Vector3(0, 0, 1.5f), typeof(PolygonCollider2D)).GetComponent<Collider2D>().enabled = false;

		Make("h_coin", null, new Vector3(-3, 1, 0), typeof(SpriteRenderer), typeof(BoxCollider2D), typeof(HintInScene), typeof(pickItemHog)).tag = "HOG_Second";
		GameObject chest = Make("h_chest", null, new Vector3(2, 1, 0), typeof(SpriteRenderer), typeof(BoxCollider2D), typeof(HintInScene), typeof(pickItemHog));
		chest.tag = "HOG_Second";
		chest.GetComponent<pickItemHog>().NameItemsDelete = "h_chest";
		foreach (pickItemHog p in new[] { chest.GetComponent<pickItemHog>(), GameObject.Find("h_coin").GetComponent<pickItemHog>() })
		{
			p.ShowObject = true;
			p.list = new List<GameObject>();
		}
		GameObject.Find("h_coin").GetComponent<pickItemHog>().Ready = true;
		GameObject.Find("h_coin").GetComponent<pickItemHog>().NameItemsDelete = "h_coin";
		GameObject key = Make("h_chest_key", chest.transform, new Vector3(-1, -1, -0.1f), typeof(SpriteRenderer), typeof(BoxCollider2D));
		Sprite keySprite = Sprite.Create(new Texture2D(), new Rect(0, 0, 100, 100), new Vector2(0.5f, 0.5f));
		keySprite.name = "key_hog";
		ComplexPick pick = key.AddComponent<ComplexPick>();
		pick.Main = keySprite;
		pick.Block = block;
		MassApply lockZone = Make("h_chest_lock", chest.transform, new Vector3(0, 0, -0.1f), typeof(SpriteRenderer), typeof(BoxCollider2D), typeof(HintInScene), typeof(Animator)).AddComponent<MassApply>();
		lockZone.massApplys = new List<MassApply.MA> { new MassApply.MA { animator = lockZone.GetComponent<Animator>(), nameClip = "unlock", finishClip = "unlocked", needItem = key } };
		lockZone.ApplyHints = new List<GameObject>();

		GameObject safe = Make("seif", null, new Vector3(-2, -1, 0), typeof(AudioSource));
		HogSeif lockSafe = safe.AddComponent<HogSeif>();
		lockSafe.NeedCode = 407;
		lockSafe.number_1 = Make("number_1", safe.transform, typeof(SpriteRenderer)).GetComponent<SpriteRenderer>();
		lockSafe.number_2 = Make("number_2", safe.transform, typeof(SpriteRenderer)).GetComponent<SpriteRenderer>();
		lockSafe.number_3 = Make("number_3", safe.transform, typeof(SpriteRenderer)).GetComponent<SpriteRenderer>();
		Make("hog1_state_seyf_knopki_green", safe.transform, typeof(SpriteRenderer)).GetComponent<SpriteRenderer>().enabled = false;
		Make("hog1_state_seyf_knopki_red", safe.transform, typeof(SpriteRenderer)).GetComponent<SpriteRenderer>().enabled = false;
		for (int i = 0; i <= 9; i++)
		{
			BtnSeif button = Make("btn_seif_" + i, safe.transform, new Vector3(-0.5f + i % 3 * 0.5f, 0.5f - i / 3 * 0.5f, -0.1f), typeof(SpriteRenderer), typeof(BoxCollider2D)).AddComponent<BtnSeif>();
			button.Number = i;
			button.s = Sprite.Create(new Texture2D(), new Rect(0, 0, 10, 10), new Vector2(0.5f, 0.5f));
		}
		GameObject door = Make("seif_door", null, new Vector3(-2, -1, 0.5f), typeof(SpriteRenderer), typeof(Animator));
		GameObject inside = Make("zone_seif_inside", null, new Vector3(-2, -1, 0.4f), typeof(BoxCollider2D), typeof(HintInScene));
		inside.GetComponent<Collider2D>().enabled = false;
		ActionHog opener = Make("OpenSeif", null, new Vector3(-2, -1, 0.6f), typeof(BoxCollider2D), typeof(HintInScene)).AddComponent<ActionHog>();
		opener.GetComponent<Collider2D>().enabled = false;
		opener.animator = door.GetComponent<Animator>();
		opener.openClip = "seif_open";
		opener.openMainClip = "seif_opened";
		opener.zoneActivvation = inside.GetComponent<Collider2D>();
		opener.Activaited = new List<pickItemHog>();
		opener.Diactivaited = new List<pickItemHog>();
		opener.ActivaitedSecond = new List<pickItemHog>();
		opener.DiactivaitedSecond = new List<pickItemHog>();
	}
}
