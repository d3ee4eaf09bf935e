/*
 * Applying the selected item consumes it and shows kykla_ryka at once. It saves that sprite, the
 * kukla animation state and the i31_coin collider for the current level. After set_handle, fr1
 * runs from AnimatorEdit.OnClicked, lifts the FullBlock input block and enables i31_coin, which
 * Events_31 watches for its pick.
 */
using UnityEngine;
using static CoreGame;

public class Doolhand_place : Apply
{

	void F1() //action apply
	{
		GameObject.Find ("FullBlock").GetComponent<Collider2D> ().enabled = true; // отделяет состояние выделения инвентаря от общего прохождения КП

		GetComponent<Collider2D> ().enabled = false;
		SaveProfile.SaveXML (gameObject.name, Application.loadedLevelName);
		SaveProfile.SaveXML ("kykla_ryka", "SpriteOn",Application.loadedLevelName);
		GameObject.Find ("kykla_ryka").GetComponent<SpriteRenderer> ().enabled = true;

		GameObject.Find (player.currSlot).GetComponent<PickInventory> ().CleanInventory ();
		SaveProfile.SaveAnimationState("kukla", "state_moneta", Application.loadedLevelName);

		AnimatorEdit.OnClicked += fr1;
		StartCoroutine(AnimatorEdit.FinishAnimation(GameObject.Find("kukla").transform, "set_handle"));
		SaveProfile.SaveXML ("i31_coin", "Collider",Application.loadedLevelName);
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

		GameObject.Find ("i31_coin").GetComponent<Collider2D>().enabled = true;

	}
}
