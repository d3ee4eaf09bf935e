/*
 * Handles the first apply on zApply_pencil_paper. It turns on FullBlock, saves zClick_code10's
 * collider, shka's text state and _code1 as true for yama, empties the slot and plays pencil_draw.
 * clickClose enables zClick_code10, updates diary page16 and removes LastPick from shka.
 */
using UnityEngine;
using static CoreGame;

public class Pencil_code1 : Apply {
	// Use this for initialization

	protected override void Start () {
		base.Start();
		FirstApply += delegate {
			GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = true;
			GameObject.Find("zApply_pencil_paper").GetComponent<Collider2D>().enabled = false;
			SaveProfile.SaveXML("zClick_code10", "Collider", Application.loadedLevelName);
			SaveProfile.SaveXML("zApply_pencil_paper", Application.loadedLevelName);
			SaveProfile.SaveAnimationState("shka", "state_text", Application.loadedLevelName);
			SaveProfile.SaveParam("yama", "Enter12_check", "_code1", true, Application.loadedLevelName);
			GameObject.Find(player.currSlot).GetComponent<PickInventory>().CleanInventory();
			AnimatorEdit.OnClicked += clickClose;
			StartCoroutine(AnimatorEdit.FinishAnimation(GameObject.Find("shka").transform, "pencil_draw"));
		};
	}

	void clickClose() {
		GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = false;
		GameObject.Find("zClick_code10").GetComponent<Collider2D>().enabled = true;
		BaseDiary.BD.SaveDiary("page16", "State_2");
		AnimatorEdit.OnClicked -= clickClose;
		Destroy(GameObject.Find("shka").GetComponent<LastPick>());
		// Through the setter, Enter12_check runs Check now or on Show. If code2 and hammer are
		// also true, this leads to scene12.
		GameObject.Find("yama").GetComponent<Enter12_check>()._code1 = true;
	}
}
