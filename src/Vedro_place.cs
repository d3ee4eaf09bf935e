/*
 * Applying the held item to zApply_vedrovinc disables and saves that zone and clears the inventory
 * slot. It saves the zClick_vincvedro collider, the vedro_main sprite and the vinsent29 animator
 * state, and plays set_vedro behind FullBlock. It also turns on the HintInScene components of
 * i29_stoneear and zApply_fen29. C_1 unlocks input, enables zClick_vincvedro and shows vedro_main.
 */
using UnityEngine;
using static CoreGame;

public class Vedro_place:Apply {
	
	protected override void Start () {	
		base.Start();
		FirstApply += F1;
	}
	
	void F1() {
		GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = true;
		GameObject.Find("zApply_vedrovinc").GetComponent<Collider2D>().enabled = false ;
		SaveProfile.SaveXML( "zApply_vedrovinc", Application.loadedLevelName);
		GameObject.Find(player.currSlot).GetComponent<PickInventory>().CleanInventory();
		SaveProfile.SaveXML( "zClick_vincvedro", "Collider", Application.loadedLevelName);
		SaveProfile.SaveXML( "vedro_main", "SpriteOn", Application.loadedLevelName);
		SaveProfile.SaveAnimationState("vinsent29", "state_vedro", Application.loadedLevelName);
		GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = true;
		AnimatorEdit.OnClicked += C_1;
		StartCoroutine(AnimatorEdit.FinishAnimation(GameObject.Find("vinsent29").transform, "set_vedro"));
		// These hints are switched in F1 itself rather than waiting for C_1.
		GameObject.Find("i29_stoneear").GetComponent<HintInScene>().SetActive(true, true);
		GameObject.Find("zApply_fen29").GetComponent<HintInScene>().SetActive(true, true);
	}	
	void C_1() {
		GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = false;
		AnimatorEdit.OnClicked -= C_1;
		GameObject.Find("zClick_vincvedro").GetComponent<Collider2D>().enabled = true;  
		GameObject.Find("vedro_main").GetComponent<SpriteRenderer>().enabled = true;
	}	
}
