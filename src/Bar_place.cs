/*
 * Applying the held item here runs F1, which is hooked to the inherited FirstApply event. F1 saves
 * this zone, both door zones and zone_27, empties the current inventory slot, sets scene27 to
 * openActivate and plays set_gold. Two OnClicked handlers then run in turn: Z1 closes the open KP
 * and plays door_open, and Z2 turns FullBlock off and enables zone_27.
 */
using UnityEngine;
using static CoreGame;

public class Bar_place : Apply {
	
	void F1()
	{
		GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = true;
		
		GetComponent<Collider2D>().enabled = false;

		SaveProfile.SaveXML(gameObject.name, Application.loadedLevelName);

		//чистим сумку с предметом
		GameObject.Find(player.currSlot).GetComponent<PickInventory>().CleanInventory();

		//blocks
		GameObject.Find("zone_KP_door").GetComponent<Collider2D>().enabled = false;
		SaveProfile.SaveXML("zKP_door", Application.loadedLevelName);
		SaveProfile.SaveXML("zone_KP_door", Application.loadedLevelName);
		
		//открыли дверь
		SaveProfile.SaveXML("zone_27", "Collider", Application.loadedLevelName);
		GlobalMap.GM.GetLocations ("scene27").CurState = Location.StateLocation.openActivate;

		AnimatorEdit.OnClicked+=Z1;
		StartCoroutine(AnimatorEdit.FinishAnimation(GameObject.Find("slitok_ves").transform, "set_gold"));

	}

	protected override void Start()
	{
		base.Start();
		FirstApply+=F1;
		
		
	}

	void Z1()
	{

		// Z1 leaves OnClicked before Z2 joins, so the next raise reaches only Z2.
		AnimatorEdit.OnClicked-=Z1;
		StartCoroutine(KP_action.currKP.KP_Close(GlobalConstant.currentOpenedKP, false));
		AnimatorEdit.OnClicked+=Z2;
		SaveProfile.SaveAnimationState("door_na_lok", "state_opne", Application.loadedLevelName);
		StartCoroutine(AnimatorEdit.FinishAnimation(GameObject.Find("door_na_lok").transform, "door_open"));

	}
	void Z2()
	{
		GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = false;
		AnimatorEdit.OnClicked-=Z2;
		
		GameObject.Find("zone_27").GetComponent<Collider2D>().enabled = true;
	}
}
