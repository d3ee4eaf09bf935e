/*
 * Handles applying the held item on the biven spot. F1 is registered on the base Apply class's
 * FirstApply in Start. It locks input with the FullBlock collider, records the resulting scene
 * state through SaveProfile, clears the used inventory slot and plays set_biven on MamLeg. Sprite
 * swaps are applied live at once, while the collider changes wait for Z1, which is subscribed to
 * AnimatorEdit.OnClicked.
 */
using UnityEngine;

public class Biven_mam : Apply {

	void F1()
	{
		//block screen on
		GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = true;
		//off biven
		GameObject.Find("zApply_biven").GetComponent<Collider2D>().enabled = false;
		//on save 
		CoreGame.SaveProfile.SaveXML("zApply_biven",Application.loadedLevelName);
		//on save for kp
		CoreGame.SaveProfile.SaveXML("zClick_askhead27",Application.loadedLevelName);
		//clean inventory
		GameObject.Find(CoreGame.player.currSlot).GetComponent<PickInventory>().CleanInventory();
		//on collaider
		CoreGame.SaveProfile.SaveXML("i27_stathead","Collider",Application.loadedLevelName);
		// Each saved sprite state is applied live on the following line, so the running scene and
		// the saved profile stay in step.
		CoreGame.SaveProfile.SaveXML("biven_main","SpriteOn",Application.loadedLevelName);
		GameObject.Find("biven_main").GetComponent<SpriteRenderer>().enabled = true;
		CoreGame.SaveProfile.SaveXML("golova_zajata","SpriteOff",Application.loadedLevelName);
		GameObject.Find("golova_zajata").GetComponent<SpriteRenderer>().enabled = false;
		CoreGame.SaveProfile.SaveXML("golova","SpriteOn",Application.loadedLevelName);
		GameObject.Find("golova").GetComponent<SpriteRenderer>().enabled = true;
		//animation
		CoreGame.SaveProfile.SaveAnimationState("MamLeg","state_golova",Application.loadedLevelName);
		//on block screen
		GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = true;
		//end animation change sprite
		AnimatorEdit.OnClicked+=new AnimatorEdit.Click(Z1);
		// Z1 is subscribed before the coroutine starts, so the handler is already in place
		// whenever the event is raised.
		StartCoroutine(AnimatorEdit.FinishAnimation(GameObject.Find("MamLeg").transform,"set_biven"));
	}


	protected override void Start ()
	{
		base.Start ();
		FirstApply+=new Action(F1);
	}


	void Z1()
	{
		GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = false;
		// Removing a fresh delegate works because delegates with the same target and method
		// compare equal. Unsubscribing keeps Z1 from running again on a later OnClicked.
		AnimatorEdit.OnClicked-=new AnimatorEdit.Click(Z1);
		GameObject.Find("i27_stathead").GetComponent<Collider2D>().enabled = true;
		GameObject.Find("zClick_askhead27").GetComponent<Collider2D>().enabled = false;
	}
}
