/*
 * On FirstApply, F1 raises FullBlock, disables a08_teapot_water, stores ico_teapot_full in the
 * inventory save, empties the held slot and plays bocka_chainik. Z1 then releases FullBlock and
 * simulates clicks on i08_teapotfull.
 */
using UnityEngine;

public class Teapot_water : Apply {
	
	protected override void Start()
	{
		base.Start();
		FirstApply += F1;
	}
	
	private void F1()
	{
		GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = true;
		GameObject.Find("a08_teapot_water").GetComponent<Collider2D>().enabled = false;
		
		
		CoreGame.SaveProfile.SaveInventory("ico_teapot_full",1,1);
		CoreGame.SaveProfile.SaveXML("a08_teapot_water", Application.loadedLevelName);

		GameObject.Find(CoreGame.player.currSlot).GetComponent<PickInventory>().CleanInventory();
		
		
		AnimatorEdit.OnClicked +=Z1;
		StartCoroutine(AnimatorEdit.FinishAnimation(GameObject.Find("bochka").transform,"bocka_chainik"));
		CoreGame.SaveProfile.SaveAnimationState("bochka","anim_bochka_otkrita",Application.loadedLevelName);
	}
	
	private void Z1(){
		GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = false;
		AnimatorEdit.OnClicked -= Z1;
		
		
		// PickItem and then LastPick are called directly, in that order, as if the item had been
		// clicked.
		GameObject.Find("i08_teapotfull").GetComponent<PickItem>().OnMouseDown();
		GameObject.Find("i08_teapotfull").GetComponent<LastPick>().OnMouseDown();
	}

}
