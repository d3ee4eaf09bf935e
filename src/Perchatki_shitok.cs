/*
 * Handles the first apply on zApply_perchatki_shitok. It turns on FullBlock, disables and saves
 * away the zone, saves shitok's state_skruchen, empties the slot and plays skruti_provoda.
 * clickClose only lifts FullBlock and unsubscribes.
 */
using UnityEngine;
using static CoreGame;

public class Perchatki_shitok : Apply {
	// Use this for initialization

	protected override void Start () {
		base.Start();
		FirstApply += delegate {
			GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = true;
			GameObject.Find("zApply_perchatki_shitok").GetComponent<Collider2D>().enabled = false;
			SaveProfile.SaveXML("zApply_perchatki_shitok", Application.loadedLevelName);
			SaveProfile.SaveAnimationState("shitok", "state_skruchen", Application.loadedLevelName);
			GameObject.Find(player.currSlot).GetComponent<PickInventory>().CleanInventory();
			AnimatorEdit.OnClicked += clickClose;
			StartCoroutine(AnimatorEdit.FinishAnimation(GameObject.Find("shitok").transform, "skruti_provoda"));
		};
	}

	void clickClose() {
		GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = false;
		AnimatorEdit.OnClicked -= clickClose;
	}
}
