// Two locations with items to pick and the puzzle steps that take them (scene data, as the engine
// would load it from the scene files): pickups, zones with the project's Apply/MultyApply steps,
// and close-ups (KP_action) holding them. Art is blank; the item sprites are the placeholders
// under Resources/GUI_materials.
using System;
using System.Collections.Generic;
using UnityEngine;

public static partial class Scenes
{
	/// <summary>An inventory sprite, as the scene's inspector fields reference it.</summary>
	static Sprite Icon(string name) { return Resources.Load<Sprite>("GUI_materials/" + name); }

	/// <summary>An item lying in the scene, picked into the inventory with icon <paramref name="ico"/>.</summary>
	static GameObject Pickup(string name, string ico, Vector3 pos, Transform parent = null)
	{
		GameObject go = Make(name, parent, pos, typeof(SpriteRenderer), typeof(BoxCollider2D));
		go.AddComponent<PickItem>().icoObject = Resources.Load<Texture2D>("GUI_materials/" + ico);
		return go;
	}

	/// <summary>A zone that opens the close-up <paramref name="kp"/> (parked off-screen until opened).</summary>
	static KP_action CloseUp(string zone, GameObject kp, Vector3 pos)
	{
		kp.transform.position = new Vector3(10, 10, 10);
		GameObject go = Make(zone, null, pos, typeof(BoxCollider2D), typeof(HintInScene), typeof(CursorZone));
		KP_action action = go.AddComponent<KP_action>();
		action.KP = kp;
		return action;
	}

	/// <summary>
	/// A puzzle step's inspector data. name3 (a look-alike item with a message of its own) is read for
	/// every wrong item (Apply.cs:63/84), so a zone without a look-alike names its own item there.
	/// </summary>
	static T Step<T>(T apply, string need, string ask, string not) where T : Apply { return Step(apply, Icon(need), ask, not); }
	static T Step<T>(T apply, Sprite need, string ask, string not) where T : Apply
	{
		apply.needItem = need;
		apply.name3 = need;
		apply._askItem_ID = ask;
		apply._notItem_ID = not;
		return apply;
	}

	/// <summary>
	/// The altar hall: a door key and a dragon figurine to pick; the altar close-up (Apply_dragon),
	/// the basement door close-up (Key_door, animated, opens the basement on the map) and a chest
	/// whose close-up is locked by a condition.
	/// </summary>
	public static void Scene06()
	{
		Location("scene05", () =>
		{
			Game3Entry();
			Pickup("i06_doorkey", "ico_doorkey", new Vector3(-3, -1, 0));
			Pickup("i06_dragon", "ico_dragon", new Vector3(3, -1, 0));

			GameObject altar = new GameObject("KP_altar");
			Make("zKP_altar", altar.transform, typeof(Altar_check));
			foreach (string s in new[] { "a06_drakon_kp", "drakon_light_kp", "drakon_shadow_kp" })
				Make(s, altar.transform, typeof(SpriteRenderer)).GetComponent<SpriteRenderer>().enabled = false;
			Step(Make("Apply_dragon", altar.transform, new Vector3(0, 0, -0.1f), typeof(BoxCollider2D), typeof(AudioSource)).AddComponent<Apply_dragon>(),
				"ico_dragon", "s06_ask_altar", "s06_not_here");
			CloseUp("zone_KP_altar", altar, new Vector3(0, 1, 0));

			GameObject door = new GameObject("KP_door");
			Make("doorkey", door.transform, typeof(SpriteRenderer), typeof(Animator));
			Step(Make("zKP_door", door.transform, new Vector3(0, 0, -0.1f), typeof(BoxCollider2D), typeof(AudioSource)).AddComponent<Key_door>(),
				"ico_doorkey", "s06_ask_door", "s06_not_here");
			CloseUp("zone_KP_door", door, new Vector3(-2, 1, 0));
			Make("a06_podval_door", null, new Vector3(-2, 1, 0.5f), typeof(SpriteRenderer), typeof(AudioSource)).GetComponent<SpriteRenderer>().enabled = false;
			GameObject basement = Make("zone_basement", null, new Vector3(-2, 1, 0.4f), typeof(BoxCollider2D), typeof(HintChangeScene));
			basement.GetComponent<Collider2D>().enabled = false;
			basement.GetComponent<HintChangeScene>().locationScene = "scene07";

			KP_action chest = CloseUp("zone_KP_chest", new GameObject("KP_chest"), new Vector3(2, 1, 0));
			chest.cond_1 = true;
			chest._id_1_descr = "s06_chest_locked";
		});
	}

	/// <summary>
	/// The slab hall: two of the four gems lie here; the slab (Ruby_plita, one zone taking each gem
	/// with its own animation) waits for all four.
	/// </summary>
	public static void Scene22()
	{
		Location("scene21", () =>
		{
			Pickup("i22_ruby", "ico_ruby", new Vector3(-3, -1, 0));
			Pickup("i22_malachite", "ico_malachite", new Vector3(3, -1, 0));
			Make("zKP_plita_close", null, typeof(Check_plita));
			foreach (string s in new[] { "zApply_ruby22", "zApply_malachite22", "zApply_emerald22", "zApply_diamond22" })
				Make(s, null, typeof(HintInScene));
			foreach (string s in new[] { "rubin", "malahit", "izumrud", "almaz" })
				Make(s, null, typeof(SpriteRenderer), typeof(Animator));
			Ruby_plita slab = Make("zApply_gems22", null, new Vector3(0, 1, 0), typeof(BoxCollider2D), typeof(AudioSource)).AddComponent<Ruby_plita>();
			slab.ApplyObject = new List<Sprite> { Icon("ico_ruby"), Icon("ico_malachite"), Icon("ico_emerald"), Icon("ico_diamond") };
			slab._askItem_ID = "s22_ask_plita";
			slab._notItem_ID = "s22_not_gem";
		});
	}
}
