/*
 * Handles the first apply on zApply_eye_droid. It turns on FullBlock, disables and saves away the
 * zone, saves _eye as true for zKP_robot's Droid_check, saves robot_glaz's state, empties the slot
 * and plays set_glaz. clickClose lifts FullBlock and sets _eye live.
 */
using UnityEngine;
using static CoreGame;

public class Eye_droid : Apply {
	// Use this for initialization

	protected override void Start () {
		base.Start();
		FirstApply += delegate {
			GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = true;
			GameObject.Find("zApply_eye_droid").GetComponent<Collider2D>().enabled = false;
			SaveProfile.SaveXML("zApply_eye_droid", Application.loadedLevelName);
			SaveProfile.SaveParam("zKP_robot", "Droid_check", "_eye", true, Application.loadedLevelName);
			SaveProfile.SaveAnimationState("robot_glaz", "state_glaz", Application.loadedLevelName);
			GameObject.Find(player.currSlot).GetComponent<PickInventory>().CleanInventory();
			AnimatorEdit.OnClicked += clickClose;
			StartCoroutine(AnimatorEdit.FinishAnimation(GameObject.Find("robot_glaz").transform, "set_glaz"));
		};
	}
	
	void clickClose() {
		GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = false;
		AnimatorEdit.OnClicked -= clickClose;
		// With _heart also true, this lets Droid_check's next Update start its finale.
		GameObject.Find("zKP_robot").GetComponent<Droid_check>()._eye = true;
	}
}
