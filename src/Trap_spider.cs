/*
 * Applying the selected item consumes it and saves the Spider and pauk animation states and the
 * zApply_spipoibottle collider. puvuk_rujio then plays under the FullBlock input block. fr1 runs
 * from AnimatorEdit.OnClicked, lifts the block, enables zApply_spipoibottle and starts pauk_vseti
 * to match the saved state.
 */
using UnityEngine;
using static CoreGame;

public class Trap_spider : Apply
{

	void F1() //action apply
	{
		GameObject.Find ("FullBlock").GetComponent<Collider2D> ().enabled = true; // отделяет состояние выделения инвентаря от общего прохождения КП
        GetComponent<Collider2D>().enabled = false;

        SaveProfile.SaveXML(gameObject.name, Application.loadedLevelName);
        GameObject.Find (player.currSlot).GetComponent<PickInventory> ().CleanInventory ();
		SaveProfile.SaveAnimationState ("Spider", "pavuk_v_seti", Application.loadedLevelName); //save state animation
		SaveProfile.SaveAnimationState ("pauk", "pauk_vseti", Application.loadedLevelName); //save state animation
		// endevent
		AnimatorEdit.OnClicked += fr1;
		StartCoroutine(AnimatorEdit.FinishAnimation(GameObject.Find("Spider").transform, "puvuk_rujio"));
		SaveProfile.SaveXML ("zApply_spipoibottle", "Collider",Application.loadedLevelName);
	}
	protected override void Start()
	{
		base.Start ();
		FirstApply += F1; //action apply
	}

	void fr1()
	{
		GameObject.Find ("FullBlock").GetComponent<Collider2D>().enabled = false;
		AnimatorEdit.OnClicked -= fr1;
		GameObject.Find ("zApply_spipoibottle").GetComponent<Collider2D>().enabled = true;
		AnimatorEdit.StartAnimation (GameObject.Find ("pauk").transform, "pauk_vseti");
	}
}
