/*
 * Applies the held item to this spot through F1, which is hooked to FirstApply in Start. F1 saves
 * tainik as EnabledOff, this object's entry, the goldbar2 collider and the LovecPlace animation
 * state. It then clears the slot and plays set_lovetc behind FullBlock.
 */
using UnityEngine;

public class Lovec_place : Apply {
	
	void F1()
	{
		GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = true;
		GetComponent<Collider2D>().enabled = false;
		CoreGame.SaveProfile.SaveXML("tainik","EnabledOff",Application.loadedLevelName);
		CoreGame.SaveProfile.SaveXML(name,Application.loadedLevelName);
		GameObject.Find(CoreGame.player.currSlot).GetComponent<PickInventory>().CleanInventory();
		CoreGame.SaveProfile.SaveXML("i26_goldbar2","Collider",Application.loadedLevelName);
		CoreGame.SaveProfile.SaveAnimationState("LovecPlace","state_open",Application.loadedLevelName);
		AnimatorEdit.OnClicked+=new AnimatorEdit.Click(Z1);
		StartCoroutine(AnimatorEdit.FinishAnimation(GameObject.Find("LovecPlace").transform,"set_lovetc"));
	}


	protected override void Start () {
		base.Start ();
		FirstApply+=new Action(F1);
	}

	void Z1()
	{
		GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = false;
		AnimatorEdit.OnClicked-=new AnimatorEdit.Click(Z1);
		GameObject.Find("i26_goldbar2").GetComponent<Collider2D>().enabled = true;
		// Live, only tainik's sprite is hidden, while the save above records it as EnabledOff.
		GameObject.Find("tainik").GetComponent<SpriteRenderer>().enabled = false;
	}
}
