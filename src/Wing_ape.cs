/*
 * Applying the selected item disables and saves zApply_wing, saves zone_dialog2's items and
 * consumes the item. It also records zone_32, adds ico_poisonextractor to the inventory, sets the
 * scene32 map location to openActivate and saves the makak_mover state. set_krilo then plays under
 * the FullBlock input block. fr1 runs from AnimatorEdit.OnClicked, lifts the block and opens the
 * zone_dialog2 dialog.
 */
using UnityEngine;
using static CoreGame;

public class Wing_ape : Apply
{

	void F1() //action apply
	{
		GameObject.Find ("FullBlock").GetComponent<Collider2D> ().enabled = true; // отделяет состояние выделения инвентаря от общего прохождения КП

		GameObject.Find ("zApply_wing").GetComponent<Collider2D> ().enabled = false;
		SaveProfile.SaveXML ("zApply_wing", Application.loadedLevelName);
		GameObject.Find ("zone_dialog2").GetComponent<Dialog> ().SaveItems ();
		GameObject.Find (player.currSlot).GetComponent<PickInventory> ().CleanInventory ();
		SaveProfile.SaveXML ("zone_32","Collider",Application.loadedLevelName);
		SaveProfile.SaveInventory ("ico_poisonextractor", 1, 1);

        GlobalMap.GM.GetLocations("scene32").CurState = Location.StateLocation.openActivate;

        SaveProfile.SaveAnimationState("makak_mover", "state_lestnitsa", Application.loadedLevelName); //save state animation
		// endevent
		GameObject.Find ("FullBlock").GetComponent<Collider2D>().enabled = true;
		AnimatorEdit.OnClicked += fr1;
		StartCoroutine(AnimatorEdit.FinishAnimation(GameObject.Find("makak_mover").transform, "set_krilo"));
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
		GameObject.Find ("zone_dialog2").GetComponent<Dialog> ().OnMouseDown ();
	}
}
