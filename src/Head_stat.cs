/*
 * Applies the held item to the statue head through F1, which is registered on FirstApply in Start.
 * F1 disables and saves the zApply_head spot, clears the inventory slot, and saves the
 * i28_dnovedra collider, the golova1 sprite and the HeadStat animation state. It then plays
 * set_head behind FullBlock. Z1, hooked on AnimatorEdit.OnClicked, unblocks input and applies the
 * collider and sprite live.
 */
using UnityEngine;

public class Head_stat : Apply {

	void F1()
	{
		//block screen on
		GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = true;
		//on save 
		GameObject.Find("zApply_head").GetComponent<Collider2D>().enabled = false;
		CoreGame.SaveProfile.SaveXML("zApply_head",Application.loadedLevelName);
		//clean inventory
		GameObject.Find(CoreGame.player.currSlot).GetComponent<PickInventory>().CleanInventory();
		//on collaider
		CoreGame.SaveProfile.SaveXML("i28_dnovedra","Collider",Application.loadedLevelName);
		////sprite
		CoreGame.SaveProfile.SaveXML("golova1","SpriteOn",Application.loadedLevelName);
		//animation
		CoreGame.SaveProfile.SaveAnimationState("HeadStat","state_open",Application.loadedLevelName);
		//on block screen
		GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = true;
		//end animation change sprite
		AnimatorEdit.OnClicked+=new AnimatorEdit.Click(Z1);
		StartCoroutine(AnimatorEdit.FinishAnimation(GameObject.Find("HeadStat").transform,"set_head"));
	}


	protected override void Start ()
	{
		base.Start ();
		FirstApply+=new Action(F1);
	}
	void Z1()
	{
		GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = false;
		// Unsubscribing here stops Z1 from reacting to later OnClicked events raised by other
		// animations.
		AnimatorEdit.OnClicked-=new AnimatorEdit.Click(Z1);
		GameObject.Find("i28_dnovedra").GetComponent<Collider2D>().enabled = true;
		GameObject.Find("golova1").GetComponent<SpriteRenderer>().enabled = true;
	}
}
