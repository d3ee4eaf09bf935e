/*
 * Applying the held item to the gargoyle disables zApply_stoneear, saves it, clears the inventory
 * slot, and records the i26_seal1 collider, the yho, krulya_1 and krulya_2 sprite keys and
 * GargMov's state_open, then plays set_yxo. When AnimatorEdit.OnClicked fires, Z1 releases
 * FullBlock, enables i26_seal1, and shows yho and krulya_1 while hiding krulya_2.
 */
using UnityEngine;
using static CoreGame;

public class Ear_garg : Apply {
	
	void F1()
	{
		GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = true;
		
		// The zone is found by name rather than taken from this object, so F1 acts on
		// zApply_stoneear whichever object holds the script.
		GameObject.Find("zApply_stoneear").GetComponent<Collider2D>().enabled = false;

		SaveProfile.SaveXML("zApply_stoneear", Application.loadedLevelName);

		//чистим сумку с предметом
		GameObject.Find(player.currSlot).GetComponent<PickInventory>().CleanInventory();

		SaveProfile.SaveXML("i26_seal1", "Collider", Application.loadedLevelName);
		
		SaveProfile.SaveXML("yho", "SpriteOn", Application.loadedLevelName);
		SaveProfile.SaveXML("krulya_1", "SpriteOn", Application.loadedLevelName);
		SaveProfile.SaveXML("krulya_2", Application.loadedLevelName);

		SaveProfile.SaveAnimationState("GargMov", "state_open", Application.loadedLevelName);
		GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = true;
		AnimatorEdit.OnClicked+=Z1;
		StartCoroutine(AnimatorEdit.FinishAnimation(GameObject.Find("GargMov").transform, "set_yxo"));

	}
	
	protected override void Start()
	{
		base.Start();
		FirstApply+=F1;
		
		
	}
	void Z1()
	{
		GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = false;
		AnimatorEdit.OnClicked-=Z1;
		
		GameObject.Find("i26_seal1").GetComponent<Collider2D>().enabled = true;

		GameObject.Find("yho").GetComponent<SpriteRenderer>().enabled = true;
		GameObject.Find("krulya_1").GetComponent<SpriteRenderer>().enabled = true;
		GameObject.Find("krulya_2").GetComponent<SpriteRenderer>().enabled = false;
	}
}
