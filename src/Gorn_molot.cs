/*
 * Applying the held item to zApply_dnovedro disables and saves that zone and returns the held item
 * through PickInventory.GoHome instead of clearing the slot. It saves the i29_vedro collider and
 * the vedro_gotovo state, and plays kuy_dninu on VedroGorn behind FullBlock. C_1 unlocks input,
 * enables i29_vedro and unhooks itself from AnimatorEdit.OnClicked.
 */
using UnityEngine;
using static CoreGame;

public class Gorn_molot : Apply {

	protected override void Start () {	
		base.Start();
		FirstApply += F1;
	}
	
	void F1() {
		GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = true;
		GameObject.Find("zApply_dnovedro").GetComponent<Collider2D>().enabled = false ;
		SaveProfile.SaveXML( "zApply_dnovedro", Application.loadedLevelName);
		StartCoroutine(GameObject.Find(player.currSlot).GetComponent<PickInventory>().GoHome());
		SaveProfile.SaveXML( "i29_vedro", "Collider", Application.loadedLevelName);
		StartCoroutine(GameObject.Find(player.currSlot).GetComponent<PickInventory>().GoHome());
		SaveProfile.SaveAnimationState("VedroGorn", "vedro_gotovo", Application.loadedLevelName);
		GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = true;
		AnimatorEdit.OnClicked += C_1;
		StartCoroutine(AnimatorEdit.FinishAnimation(GameObject.Find("VedroGorn").transform, "kuy_dninu"));
	}
	
	void C_1() {
		GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = false;
		AnimatorEdit.OnClicked -= C_1;
		GameObject.Find("i29_vedro").GetComponent<Collider2D>().enabled = true;
	}	
}
