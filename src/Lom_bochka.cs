/*
 * On FirstApply, F1 raises FullBlock, disables the a08_lom_bochka target, saves its state with
 * a08_bochkrush and the bochka animation state, empties the held slot and plays opan_bochka. Z1
 * deactivates a08_bochkrush and releases FullBlock.
 */
using UnityEngine;

public class Lom_bochka : Apply {
	
	protected override void Start()
	{
		base.Start();
		FirstApply += F1;
	}
	
	private void F1(){
		
		
		GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = true;
		GameObject.Find("a08_lom_bochka").GetComponent<Collider2D>().enabled = false;
		CoreGame.SaveProfile.SaveXML("a08_lom_bochka", Application.loadedLevelName);
		CoreGame.SaveProfile.SaveXML("a08_bochkrush", Application.loadedLevelName);
		CoreGame.SaveProfile.SaveAnimationState("bochka","anim_bochka_otkrita",Application.loadedLevelName);
		
		GameObject.Find(CoreGame.player.currSlot).GetComponent<PickInventory>().CleanInventory ();

		// Z1 removes itself from OnClicked when it runs.
		AnimatorEdit.OnClicked += Z1;
		StartCoroutine(AnimatorEdit.FinishAnimation(GameObject.Find("bochka").transform,"opan_bochka"));
	}
	
	
	private void Z1(){
		GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = false;
		AnimatorEdit.OnClicked -= Z1;
		GameObject.Find("a08_bochkrush").SetActive (false);
	}
	
	

}
