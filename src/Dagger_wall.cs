/*
 * On FirstApply, F1 raises FullBlock, disables the zApply_dagger_wall target, saves the Stena
 * animation state, empties the held slot and plays stena_shatal. Z1 hides a09_bricks and releases
 * FullBlock.
 */
using UnityEngine;

public class Dagger_wall : Apply {
	
	protected override void Start()
	{
		base.Start();		
		FirstApply += F1;

	}
	
	private void F1(){
		
		GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = true;
		GameObject.Find("zApply_dagger_wall").GetComponent<Collider2D>().enabled = false;
		
		
		CoreGame.SaveProfile.SaveXML("zApply_dagger_wall", Application.loadedLevelName);
		CoreGame.SaveProfile.SaveXML("a09_bricks", Application.loadedLevelName);
		CoreGame.SaveProfile.SaveAnimationState("Stena","stena_break",Application.loadedLevelName);
		
		GameObject.Find(CoreGame.player.currSlot).GetComponent<PickInventory>().CleanInventory();
		
		// Hooked before the coroutine starts; Z1 unhooks itself, so it runs once per F1.
		AnimatorEdit.OnClicked +=Z1;
		StartCoroutine(AnimatorEdit.FinishAnimation(GameObject.Find("Stena").transform,"stena_shatal"));
	}
	
	private void Z1(){
		GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = false;
		AnimatorEdit.OnClicked -= Z1;
		GameObject.Find("a09_bricks").GetComponent<SpriteRenderer>().enabled = false;

	}
	
}
