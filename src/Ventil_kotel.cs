/*
 * Handles the first apply on zApply_ventil_kotel. It turns on FullBlock, saves the zone as removed
 * and the zClick_ventil collider and a09_sewerage_ventel sprite as on, saves ventil_kp1's state,
 * empties the slot and plays set_ventil. clickClose lifts FullBlock and turns that collider and
 * sprite on live, matching the save.
 */
using UnityEngine;
using static CoreGame;

public class Ventil_kotel : Apply {
	// Use this for initialization

	protected override void Start () {
		base.Start();
		FirstApply += delegate {
			GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = true;
			GameObject.Find("zApply_ventil_kotel").GetComponent<Collider2D>().enabled = false;
			SaveProfile.SaveXML("zApply_ventil_kotel", Application.loadedLevelName);
			SaveProfile.SaveXML("zClick_ventil", "Collider", Application.loadedLevelName);
			SaveProfile.SaveAnimationState("ventil_kp1", "state_ventil_odet", Application.loadedLevelName);
			SaveProfile.SaveXML("a09_sewerage_ventel", "SpriteOn", Application.loadedLevelName);
			GameObject.Find(player.currSlot).GetComponent<PickInventory>().CleanInventory();
			// clickClose unsubscribes itself, so later AnimatorEdit clicks do not rerun it.
			AnimatorEdit.OnClicked += clickClose;
			StartCoroutine(AnimatorEdit.FinishAnimation(GameObject.Find("ventil_kp1").transform, "set_ventil"));
		};
	}

	void clickClose() {
		GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = false;
		AnimatorEdit.OnClicked -= clickClose;
		GameObject.Find("zClick_ventil").GetComponent<Collider2D>().enabled = true;
		GameObject.Find("a09_sewerage_ventel").GetComponent<SpriteRenderer>().enabled = true;
	}
}
