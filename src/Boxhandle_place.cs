/*
 * Applying the held item puts the handle on the box. F1 saves this zone, the zClick_boxhandle
 * collider, the a25_box_rychka sprite under scene25 and yashik25's end state, clears the inventory
 * slot and plays set_ruchka. On AnimatorEdit.OnClicked, Z1 releases FullBlock and enables
 * zClick_boxhandle.
 */
using UnityEngine;
using static CoreGame;

public class Boxhandle_place : Apply {
	
	void F1()
	{
		GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = true;
		
		GetComponent<Collider2D>().enabled = false;

		SaveProfile.SaveXML(gameObject.name, Application.loadedLevelName);

		//чистим сумку с предметом
		GameObject.Find(player.currSlot).GetComponent<PickInventory>().CleanInventory();

		SaveProfile.SaveXML("zClick_boxhandle", "Collider", Application.loadedLevelName);
		SaveProfile.SaveXML("a25_box_rychka", "SpriteOn", "scene25");
		SaveProfile.SaveAnimationState("yashik25", "state_ruchka", Application.loadedLevelName);
		AnimatorEdit.OnClicked+=Z1;
		StartCoroutine(AnimatorEdit.FinishAnimation(GameObject.Find("yashik25").transform, "set_ruchka"));

	}

	protected override void Start()
	{
		base.Start();
		FirstApply+=F1;
		
		
	}
	
	void Z1()
	{
		GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = false;
		// Z1 unsubscribes itself, so later OnClicked raises skip it.
		AnimatorEdit.OnClicked-=Z1;
		
		GameObject.Find("zClick_boxhandle").GetComponent<Collider2D>().enabled = true;
	}
}
