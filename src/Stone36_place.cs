/*
 * Runs a two-stage animation chain on the first application of the stone. F1 places the stone, and
 * Z1 then closes the opened KP and plays the door opening. Z2 finally unblocks input and enables
 * zone_37. FullBlock stays enabled through both animations.
 */
using UnityEngine;

public class Stone36_place : Apply {
	 void F1()
	{
		GameObject.Find ("FullBlock").GetComponent<Collider2D> ().enabled = true;
		GetComponent<Collider2D> ().enabled = false;
		CoreGame.SaveProfile.SaveXML (gameObject.name, Application.loadedLevelName);
		GameObject.Find (CoreGame.player.currSlot).GetComponent<PickInventory> ().CleanInventory ();
		GlobalMap.GM.ShowLocation ();
		// Marks scene37 on the global map as open and active.
		GlobalMap.GM.GetLocations ("scene37").CurState = Location.StateLocation.openActivate;
        CoreGame.SaveProfile.SaveAnimationState("Recovery", "state_door_open", Application.loadedLevelName);
        AnimatorEdit.OnClicked += Z1;
        StartCoroutine(AnimatorEdit.FinishAnimation(GameObject.Find("Stone_door").transform, "set_kamen"));
		CoreGame.SaveProfile.SaveXML ("zone_KP_door", Application.loadedLevelName);
		CoreGame.SaveProfile.SaveXML ("zKP_door", Application.loadedLevelName);
		CoreGame.SaveProfile.SaveXML ("zone_37", "Collider", Application.loadedLevelName);
		// The live collider is disabled after the saves record its removal.
		GameObject.Find ("zone_KP_door").GetComponent<Collider2D> ().enabled = false;
	}
	protected override void Start()
	{
		base.Start ();
		FirstApply+=F1;
	}
    void Z1()
    {
        // Z1 unsubscribes itself before subscribing Z2, so the next OnClicked goes only to Z2.
        AnimatorEdit.OnClicked -= Z1;
        StartCoroutine(KP_action.currKP.KP_Close(GlobalConstant.currentOpenedKP, false));
        AnimatorEdit.OnClicked += Z2;
        StartCoroutine(AnimatorEdit.FinishAnimation(GameObject.Find("Recovery").transform, "open_door"));
    }
    void Z2()
    {
        GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = false;
        AnimatorEdit.OnClicked -= Z2;
        GameObject.Find("zone_37").GetComponent<Collider2D>().enabled = true;
    }
}
