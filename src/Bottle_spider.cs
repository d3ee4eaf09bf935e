/*
 * Applying the selected inventory item here consumes it, records the change for the current level
 * and adds ico_spiderpoison to the saved inventory. The Spider animation then plays while
 * FullBlock blocks input. F1 is hooked to the inherited FirstApply event in Start, and fr1 runs
 * from AnimatorEdit.OnClicked to lift the block and trigger the pick of i31_spiderpoison.
 */
using UnityEngine;
using static CoreGame;

public class Bottle_spider : Apply
{

	void F1() //action apply
	{
		GameObject.Find ("FullBlock").GetComponent<Collider2D> ().enabled = true; // отделяет состояние выделения инвентаря от общего прохождения КП

		GetComponent<Collider2D> ().enabled = false;
		SaveProfile.SaveXML (gameObject.name, Application.loadedLevelName);

		GameObject.Find (player.currSlot).GetComponent<PickInventory> ().CleanInventory ();
		SaveProfile.SaveAnimationState ("Spider", "pavuk_finish", Application.loadedLevelName); //save state animation
		// endevent
		AnimatorEdit.OnClicked += fr1;
		StartCoroutine(AnimatorEdit.FinishAnimation(GameObject.Find("Spider").transform, "pavuk_kolba"));
		SaveProfile.SaveInventory ("ico_spiderpoison", 1, 1);
	}
	protected override void Start()
	{
		base.Start ();
		FirstApply += F1; //action apply
	}

	void fr1()
	{
		GameObject.Find ("FullBlock").GetComponent<Collider2D>().enabled = false;
		// Removing itself makes fr1 run only once for each apply, even if OnClicked is raised
		// again later.
		AnimatorEdit.OnClicked -= fr1;
		GameObject.Find ("i31_spiderpoison").GetComponent<PickItem> ().OnMouseDown ();
		GameObject.Find ("i31_spiderpoison").GetComponent<LastPick> ().OnMouseDown ();
	}
}
