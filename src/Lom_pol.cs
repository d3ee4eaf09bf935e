/*
 * Applying the held item breaks the floor. F1 shows and saves the a25_doski sprite, saves this
 * zone, clears the inventory slot, stores Lompol's state_dira and plays pol_break. Z1 releases
 * FullBlock on AnimatorEdit.OnClicked.
 */
using UnityEngine;
using static CoreGame;

public class Lom_pol : Apply {
	protected override void Start()
	{
		base.Start();
		FirstApply+=F1;
		
		
	}
	
	void F1()
	{
		GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = true;
		
		GetComponent<Collider2D>().enabled = false;
		
		// The boards are shown right away, before the clip starts, not after it ends.
		GameObject.Find("a25_doski").GetComponent<SpriteRenderer>().enabled = true;
		
		SaveProfile.SaveXML("a25_doski", "SpriteOn", Application.loadedLevelName);
		SaveProfile.SaveXML(gameObject.name, Application.loadedLevelName);
		//чистим сумку с предметом
		GameObject.Find(player.currSlot).GetComponent<PickInventory>().CleanInventory();
		
		SaveProfile.SaveAnimationState("Lompol", "state_dira", Application.loadedLevelName);
		AnimatorEdit.OnClicked+=Z1;
		StartCoroutine(AnimatorEdit.FinishAnimation(GameObject.Find("Lompol").transform, "pol_break"));
	}
	
	void Z1()
	{
		GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = false;
		AnimatorEdit.OnClicked-=Z1;
	}
}
