/*
 * Applying the held item here disables this zone, saves it, clears the inventory slot, records the
 * i26_goldbar4 collider and BookPl's end state, then plays set_book. When AnimatorEdit.OnClicked
 * fires, Z1 turns FullBlock off and enables the i26_goldbar4 collider.
 */
using UnityEngine;
using static CoreGame;

public class Book_place : Apply {
	
	void F1()
	{
		GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = true;
		
		GetComponent<Collider2D>().enabled = false;
		
		SaveProfile.SaveXML(gameObject.name, Application.loadedLevelName);
		
		//чистим сумку с предметом
		GameObject.Find(player.currSlot).GetComponent<PickInventory>().CleanInventory();
		
		SaveProfile.SaveXML("i26_goldbar4", "Collider", Application.loadedLevelName);
		SaveProfile.SaveAnimationState("BookPl", "state_slitok", Application.loadedLevelName);
		AnimatorEdit.OnClicked+=Z1;
		StartCoroutine(AnimatorEdit.FinishAnimation(GameObject.Find("BookPl").transform, "set_book"));
		
	}
	
	protected override void Start()
	{
		base.Start();
		FirstApply+=F1;
		
		
	}
	
	void Z1()
	{
		GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = false;
		// Z1 unsubscribes itself, so it runs once per placement.
		AnimatorEdit.OnClicked-=Z1;
		
		GameObject.Find("i26_goldbar4").GetComponent<Collider2D>().enabled = true;
	}
}
