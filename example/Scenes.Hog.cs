// A location with a hidden-object zone and a character to talk to, and the hidden-object scene the
// zone opens (scene data, as the engine would load it from the scene files). The list of things to
// find is MAIN/hog01 in WS_content.xml, keyed by the names of the objects tagged HOG_First; the
// talks are MAIN/dialog_ruf1 (Dialog) and MAIN/dialog_old_* (DialogSystem). Art is blank.
using System.Collections.Generic;
using UnityEngine;

public static partial class Scenes
{
	static Texture2D HogIco(string name) { return Resources.Load<Texture2D>("GUI_materials/" + name); }

	static Sprite HogSprite(string name)
	{
		Sprite s = Sprite.Create(new Texture2D(), new Rect(0, 0, 100, 100), new Vector2(0.5f, 0.5f));
		s.name = name;
		return s;
	}

	/// <summary>A thing to find: listed under <paramref name="listed"/>, ready or not yet.</summary>
	static pickItemHog HogPick(string name, string listed, Transform parent, Vector3 pos, bool ready)
	{
		GameObject go = Make(name, parent, pos, typeof(SpriteRenderer), typeof(BoxCollider2D), typeof(HintInScene));
		go.GetComponent<SpriteRenderer>().sprite = HogSprite(name);
		pickItemHog p = go.AddComponent<pickItemHog>();
		p.NameItemsDelete = listed;
		p.Ready = ready;
		p.ShowObject = true;
		p.list = new List<GameObject>();
		return p;
	}

	/// <summary>
	/// The location: the hidden-object zone (Open_HOG, first pass, a statuette as reward), Ruffus
	/// who talks and gives a letter (Dialog), and two old-style talkers (DialogSystem), one with an
	/// amulet to give.
	/// </summary>
	public static void HogLocation()
	{
		Location("scene", delegate
		{
			Open_HOG zone = Make("zone_HOG", null, new Vector3(2, 1, 0), typeof(SpriteRenderer), typeof(BoxCollider2D), typeof(HintInScene)).AddComponent<Open_HOG>();
			zone._levelNumber = "hog01";
			zone._isHOG = true;
			zone.Type_HOG = "First";
			zone.Gift_1 = HogIco("ico_statuette");
			zone.Gift_1_count = 1;
			zone.Gift_2 = HogIco("ico_statuette");
			zone.Gift_2_count = 1;

			if (GameObject.Find("dialogBlock") == null) Make("dialogBlock", null, new Vector3(0, 0, 1.8f), typeof(SpriteRenderer)).GetComponent<SpriteRenderer>().enabled = false;
			GameObject ruffus = Make("zone_dialog_ruf1", null, new Vector3(-2, 0, 0), typeof(SpriteRenderer), typeof(BoxCollider2D));
			Dialog talk = Blank(ruffus.AddComponent<Dialog>());
			talk.nameDialogue = "dialog_ruf1";
			talk.giveItem = true;
			talk.getItems.Add(new WindowPickItem.GetItem(HogIco("ico_letter"), null, null, 1));
			talk.positionMessage_1 = Make("msg_vinsent", null, new Vector3(-3, 2, 0));
			talk.positionMessage_2 = Make("msg_ruffus", null, new Vector3(1, 2, 0));
			talk.modelF = Make("model_vinsent", null, new Vector3(-4, -1, 0), typeof(SpriteRenderer), typeof(Animator));
			talk.modelS = Make("model_ruffus", null, new Vector3(-2, -1, 0), typeof(SpriteRenderer), typeof(Animator));
			talk.MainDialog = Make("MainDialog", null, new Vector3(0, -100, 0));

			// The old-style talks: the zone shows the talker (children First/Second) and runs the lines.
			foreach (string who in new[] { "old_man", "old_woman" })
			{
				GameObject talker = Make(who, null, new Vector3(0, 0, 100));
				Make("First", talker.transform, typeof(Animator));
				Make("Second", talker.transform, typeof(Animator));
				DialogSystem ds = Make("zone_" + who, null, new Vector3(who == "old_man" ? -1 : 1, -2, 0), typeof(BoxCollider2D)).AddComponent<DialogSystem>();
				ds._startChatter = true;
				ds.nameDialog = who;
				ds.DialNum = "dialog_" + who;
				ds.hightFirst = 300;
				ds.hightSecond = 340;
			}
			GameObject.Find("zone_old_woman").GetComponent<DialogSystem>().gift = Resources.Load<Sprite>("GUI_materials/ico_amulet");
		});
	}

	/// <summary>
	/// The hidden-object scene: the list panel (inventory_hog, nine labels), and the things to find:
	/// a clock; two coins (one line, Count 2); a vase whose two shards are put together (PickHog);
	/// a lamp that works once the oil lying beside it is poured in (ComplexPick then ApplyItem).
	/// </summary>
	public static void Hog01()
	{
		GameObject block = HogScene("scene_hog");

		HogPick("h_1_2", "h_1_2", null, new Vector3(-3, 1, 0), true).gameObject.tag = "HOG_First";

		GameObject coins = Make("h_coins", null);
		coins.tag = "HOG_First";
		HogPick("h_coin_1", "h_coins", coins.transform, new Vector3(-1, 2, 0), true);
		HogPick("h_coin_2", "h_coins", coins.transform, new Vector3(1, -1, 0), true);

		pickItemHog vase = HogPick("h_vase", "h_vase", null, new Vector3(3, 1, 0), false);
		vase.tag = "HOG_First";
		vase.GetComponent<Collider2D>().enabled = false;
		foreach (string shard in new[] { "h_vase_shard1", "h_vase_shard2" })
		{
			GameObject part = Make(shard, vase.transform, new Vector3(shard.EndsWith("1") ? -0.3f : 0.3f, 0, -0.1f), typeof(SpriteRenderer), typeof(BoxCollider2D), typeof(HintInScene));
			part.GetComponent<SpriteRenderer>().enabled = false;
			part.AddComponent<Animator>();
			PickHog ph = part.AddComponent<PickHog>();
			ph.NameItemsDelete = "h_vase";
			ph.AnimationClip = true;
			ph.animator = part.GetComponent<Animator>();
			ph.PlayClip = "shard_fit";
			ph.MainClip = "shard_in_place";
		}

		pickItemHog lamp = HogPick("h_lamp", "h_lamp", null, new Vector3(0, 2, 0), false);
		lamp.tag = "HOG_First";
		lamp._askHOG_ID = "hog01_lamp_empty";
		GameObject oil = Make("h_lamp_oil", lamp.transform, new Vector3(2, -1, -0.1f), typeof(SpriteRenderer), typeof(BoxCollider2D));
		oil.GetComponent<SpriteRenderer>().sprite = HogSprite("h_lamp_oil");
		ComplexPick cp = oil.AddComponent<ComplexPick>();
		cp.Main = HogSprite("oil_can");
		cp.Block = block;
		GameObject wick = Make("h_lamp_wick", lamp.transform, new Vector3(0, 0.2f, -0.1f), typeof(SpriteRenderer), typeof(BoxCollider2D), typeof(HintInScene), typeof(Animator));
		wick.GetComponent<SpriteRenderer>().enabled = false;
		ApplyItem pour = wick.AddComponent<ApplyItem>();
		pour.ApplyGameObject = new List<GameObject> { oil };
		pour.ApplyHints = new List<GameObject>();
		pour._askHOG_ID = "hog01_lamp_empty";
		pour.AnimationClip = true;
		pour.animator = wick.GetComponent<Animator>();
		pour.PlayClip = "pour_oil";
		pour.MainClip = "lamp_lit";
	}
}
