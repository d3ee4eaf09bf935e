/*
 * Handles applying an inventory item to the zApply_axe_dverca target. F1 runs on the base class's
 * FirstApply event: it saves the end state, empties the current slot and plays doski_kaput. Z1
 * then hides a09_sewerage_doski, makes i09_kleshi clickable and releases FullBlock.
 */
using UnityEngine;

public class Axe_dverca : Apply {
	
	protected override void Start()
	{
		base.Start();
		FirstApply += F1;
	}
	
	private void F1()
	{
		
		
		
		
		GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = true;
		GameObject.Find("zApply_axe_dverca").GetComponent<Collider2D>().enabled = false;
		
		CoreGame.SaveProfile.SaveXML("zApply_axe_dverca", Application.loadedLevelName);
		CoreGame.SaveProfile.SaveXML("i09_kleshi", "Collider", Application.loadedLevelName);
		CoreGame.SaveProfile.SaveAnimationState("doski","stete_dosok_net",Application.loadedLevelName);
		
		GameObject.Find(CoreGame.player.currSlot).GetComponent<PickInventory>().CleanInventory();
		
		// Z1 is hooked before the coroutine starts and removes itself when it runs, so each F1
		// call triggers it at most once.
		AnimatorEdit.OnClicked +=Z1;
		StartCoroutine(AnimatorEdit.FinishAnimation(GameObject.Find("doski").transform,"doski_kaput"));
		
		CoreGame.SaveProfile.SaveXML("a09_sewerage_doski", Application.loadedLevelName);
	}
	
	private void Z1(){
		GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = false;
		AnimatorEdit.OnClicked -= Z1;
		GameObject.Find("i09_kleshi").GetComponent<Collider2D>().enabled = true;
		GameObject.Find("a09_sewerage_doski").SetActive (false);
	}
}
