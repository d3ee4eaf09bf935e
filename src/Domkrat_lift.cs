/*
 * Applying the item runs F1 through the FirstApply event, which Start hooks after base.Start. F1
 * locks input, records the after-state, clears the used item, closes the open KP and plays the
 * lift's set_domkrat clip. Z1 unlocks input and enables zone_26 when the clip reports done.
 */
using UnityEngine;


public class Domkrat_lift : Apply {

	private void F1()
	{
		GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = true;
		GameObject.Find("zone_KP_engine").GetComponent<Collider2D>().enabled = false;
        // включение дверки лифта
        CoreGame.SaveProfile.SaveXML("zone_26", "Collider", Application.loadedLevelName);
        CoreGame.SaveProfile.SaveXML("zone_KP_engine", Application.loadedLevelName);
        CoreGame.SaveProfile.SaveXML("zKP_engine", Application.loadedLevelName);
        // Scene26's location state is set directly on the global map, apart from the per-scene XML
        // saves.
        GlobalMap.GM.GetLocations("scene26").CurState = Location.StateLocation.openActivate;

        GameObject.Find(CoreGame.player.currSlot).GetComponent<PickInventory>().CleanInventory();
		StartCoroutine(KP_action.currKP.KP_Close(GlobalConstant.currentOpenedKP, false));
		CoreGame.SaveProfile.SaveAnimationState("lift", "state_door_open", Application.loadedLevelName); 
		AnimatorEdit.OnClicked += Z1;
		StartCoroutine ( AnimatorEdit.FinishAnimation ( GameObject.Find("lift").transform, "set_domkrat") );
	}

	protected override void Start()
	{
		base.Start();
		FirstApply += F1;
	}

	void Z1()
	{
		GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = false;
		AnimatorEdit.OnClicked -= Z1;
		GameObject.Find("zone_26").GetComponent<Collider2D>().enabled = true;
	}

}
