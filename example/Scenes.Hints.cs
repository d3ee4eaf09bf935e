// The diary's pages, the first scene's tips, and two locations where the hints, the loupe, the diary and an info
// card are met (scene data, as the engine would load it from the scene files). Named as the scripts
// look them up. Art is blank.
using System.Collections.Generic;
using UnityEngine;

public static partial class Scenes
{
	/// <summary>The question whether to play with tips, and the diary's tip it leads to (first scene).</summary>
	static void StartTips()
	{
		foreach (string tip in new[] { "StartTutorial", "Tutorial_2" })
		{
			GameObject t = Make(tip, null, new Vector3(0, 0, -5), typeof(BoxCollider2D), typeof(AudioSource));
			Make("tutor_arrow", t.transform, new Vector3(-1, -1, 0), typeof(SpriteRenderer));
			((MainTutorial)t.AddComponent(tip == "StartTutorial" ? typeof(StartTutorial) : typeof(DiaryTutorial))).ID_text = "s00_" + tip;
		}
	}

	/// <summary>The diary's page counters and its pages page1..page37: each note's sprite and the page's text show once written.</summary>
	static void DiaryPages(BaseDiary book)
	{
		book.transform.position = new Vector3(30, 30, -9.3f);
		book.CountPage_1 = Make("CountPage_1", book.transform, new Vector3(-3, -2.5f, -0.1f), typeof(TextMesh), typeof(MeshRenderer)).GetComponent<TextMesh>();
		book.CountPage_2 = Make("CountPage_2", book.transform, new Vector3(3, -2.5f, -0.1f), typeof(TextMesh), typeof(MeshRenderer)).GetComponent<TextMesh>();
		for (int p = 1; p <= 37; p++)
		{
			PageDiary page = Make("page" + p, book.transform, typeof(PageDiary)).GetComponent<PageDiary>();
			page.ID_1 = "page" + p + "_1";
			page.ID_2 = "page" + p + "_2";
			page.State_1 = new List<GameObject> { Make("note_1", page.transform, new Vector3(-2, 0, -0.1f), typeof(SpriteRenderer)) };
			page.State_2 = new List<GameObject> { Make("note_2", page.transform, new Vector3(2, 0, -0.1f), typeof(SpriteRenderer)) };
			page.State_1[0].GetComponent<SpriteRenderer>().enabled = page.State_2[0].GetComponent<SpriteRenderer>().enabled = false;
			Make("text", page.transform, new Vector3(0, 1, -0.1f), typeof(TextMesh), typeof(MeshRenderer)).GetComponent<MeshRenderer>().enabled = false;
		}
	}

	/// <summary>
	/// The study: a box the hint points at (opening it points on to the card in scene15 and marks that
	/// way on the map) and the way to scene15.
	/// </summary>
	public static void Scene13()
	{
		Location("scene12", delegate
		{
			HintInScene box = Make("box_13", null, new Vector3(-2, 0, 0), typeof(SpriteRenderer), typeof(BoxCollider2D), typeof(HintInScene)).GetComponent<HintInScene>();
			box.state = box.ready = true;
			box.namesGameObject.Add("ie_15");
			box.namesScenes.Add("scene15");
			box.stateList.Add(true);
			box.readyList.Add(true);
			box.indexList.Add(0);
			GameObject exit = Make("zone_15", null, new Vector3(3, 0, 0), typeof(SpriteRenderer), typeof(BoxCollider2D), typeof(HintChangeScene), typeof(Perexod));
			exit.GetComponent<HintChangeScene>().locationScene = "scene15";
			exit.GetComponent<Perexod>().scenesName = "scene15";
		});
	}

	/// <summary>
	/// The archive: the diary on the table, an info card on the wall (it writes page2 of the diary)
	/// and a spot the loupe reveals.
	/// </summary>
	public static void Scene15()
	{
		Location("scene13", delegate
		{
			Make("dnevnik", null, new Vector3(-1, -1, 0), typeof(SpriteRenderer), typeof(BoxCollider2D), typeof(AudioSource), typeof(Dnevnik_grab));
			Make("a14_diary_shadow", null, new Vector3(-1, -1.1f, 0.1f), typeof(SpriteRenderer));
			GameObject card = Make("ie_15_card", null, new Vector3(30, 30, 0), typeof(SpriteRenderer), typeof(BoxCollider2D), typeof(AudioSource), typeof(CloseIE));
			Make("text", card.transform, new Vector3(0, 0, -0.1f), typeof(TextMesh), typeof(MeshRenderer));
			InfoScreen ie = Make("ie_15", null, new Vector3(2, 1, 0), typeof(BoxCollider2D), typeof(HintInScene), typeof(InfoScreen)).GetComponent<InfoScreen>();
			ie.IE = card;
			ie.NamePage = "page2";
			ie.ID_text = "s15_card";

			GameObject hidden = Make("s15_hidden", null, new Vector3(-3, 2, 0), typeof(SpriteRenderer), typeof(BoxCollider2D), typeof(HintInScene));
			hidden.tag = "HiddenObject";
			hidden.GetComponent<Collider2D>().enabled = false;
			Make("s15_glow", null, new Vector3(-3, 2, -0.1f), typeof(SpriteRenderer), typeof(Animator)).tag = "HiddenEffect";
		});
	}
}
