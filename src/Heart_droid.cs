/*
 * Handles the first apply on zApply_heart_droid. It turns on FullBlock, disables and saves away
 * the zone, saves _heart as true for zKP_robot's Droid_check, saves robot111's state, empties the
 * slot and plays set_serdce. clickClose lifts FullBlock and sets _heart live.
 */
using UnityEngine;
using static CoreGame;

public class Heart_droid : Apply {
	// Use this for initialization

	protected override void Start () {
		base.Start();
		FirstApply += delegate {
			GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = true;
			GameObject.Find("zApply_heart_droid").GetComponent<Collider2D>().enabled = false;
			SaveProfile.SaveXML("zApply_heart_droid", Application.loadedLevelName);
			SaveProfile.SaveParam("zKP_robot", "Droid_check", "_heart", true, Application.loadedLevelName);
			SaveProfile.SaveAnimationState("robot111", "state_serdce_na_meste", Application.loadedLevelName);
			GameObject.Find(player.currSlot).GetComponent<PickInventory>().CleanInventory();
			AnimatorEdit.OnClicked += clickClose;
			StartCoroutine(AnimatorEdit.FinishAnimation(GameObject.Find("robot111").transform, "set_serdce"));
		};
	}

	void clickClose() {
		GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = false;
		AnimatorEdit.OnClicked -= clickClose;
		// With _eye also true, this lets Droid_check's next Update start its finale.
		GameObject.Find("zKP_robot").GetComponent<Droid_check>()._heart = true;
	}
}
