/*
 * Once the first apply happens, this blocks input, disables its own zone, clears the held item and
 * plays set_glaz on kotoseyf, writing the SaveProfile entries for the end state up front. The
 * callback then swaps the seyf1 sprite for seyf2, unblocks input and makes i07_napil clickable.
 * Start adds the handler to the FirstApply event of the Apply base class after base.Start.
 */
using UnityEngine;
using static CoreGame;

public class Cateye_catseif : Apply
{
	void OnFirstApply()
	{
		GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = true;
		GameObject.Find("zApply_cateye").GetComponent<Collider2D>().enabled = false;
		SaveProfile.SaveXML("zApply_cateye",Application.loadedLevelName);
		SaveProfile.SaveXML("seyf1",Application.loadedLevelName);
		SaveProfile.SaveXML("seyf2","SpriteOn",Application.loadedLevelName);
		SaveProfile.SaveAnimationState("kotoseyf","state_open",Application.loadedLevelName);
		SaveProfile.SaveXML("i07_napil","Collider",Application.loadedLevelName);
		GameObject.Find(player.currSlot).GetComponent<PickInventory>().CleanInventory();
		// The handler is subscribed before the coroutine starts. OnAnimationFinished removes
		// itself, so one apply triggers it once.
		AnimatorEdit.OnClicked += OnAnimationFinished;
		StartCoroutine(AnimatorEdit.FinishAnimation(GameObject.Find("kotoseyf").transform,"set_glaz"));

	}

	protected override void Start()
	{
		base.Start();
		FirstApply += OnFirstApply;
	}

	private void OnAnimationFinished()
	{
		GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = false;
		GameObject.Find("seyf1").GetComponent<SpriteRenderer>().enabled = false;
		GameObject.Find("seyf2").GetComponent<SpriteRenderer>().enabled = true;
		AnimatorEdit.OnClicked -= OnAnimationFinished;
		GameObject.Find("i07_napil").GetComponent<Collider2D>().enabled = true;
	} 
}
