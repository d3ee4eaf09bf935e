/*
 * Handles the first apply on zApply_kleshi_rose. It saves one ico_rose to the inventory, turns on
 * FullBlock, drops the pechka zones from the save, empties the slot and plays kusachki_v_pechku.
 * clickClose hides roza_raskalennaya and triggers i10_rose's pick handlers directly.
 */
using UnityEngine;
using static CoreGame;

public class Kleshi_rose : Apply {
	// Use this for initialization

	protected override void Start () {
		base.Start();
		FirstApply += delegate {
			SaveProfile.SaveInventory("ico_rose", 1, 1);
			GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = true;
			GameObject.Find("zApply_kleshi_rose").GetComponent<Collider2D>().enabled = false;
			SaveProfile.SaveXML("zone_KP_pech", Application.loadedLevelName);
			SaveProfile.SaveXML("zKP_pech", Application.loadedLevelName);
			GameObject.Find(player.currSlot).GetComponent<PickInventory>().CleanInventory();
			AnimatorEdit.OnClicked += clickClose;
			StartCoroutine(AnimatorEdit.FinishAnimation(GameObject.Find("pechka").transform, "kusachki_v_pechku"));
		};
	}

	void clickClose() {
		GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = false;
		AnimatorEdit.OnClicked -= clickClose;
		GameObject.Find("roza_raskalennaya").SetActive(false);
		// The OnMouseDown handlers are called as plain methods, with PickItem before LastPick, and
		// no real click is needed.
		GameObject.Find("i10_rose").GetComponent<PickItem>().OnMouseDown();
		GameObject.Find("i10_rose").GetComponent<LastPick>().OnMouseDown();
	}
}
