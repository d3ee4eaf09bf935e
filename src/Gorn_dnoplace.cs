/*
 * Applying the held item to zApply_dnopech locks input with FullBlock and saves the zone, the
 * zClick_mech collider, the vedro_dno sprite and the VedroGorn animator state. It then clears the
 * inventory slot and plays dno_vtopku. C_1, hooked to AnimatorEdit.OnClicked, unlocks input,
 * enables zClick_mech and shows vedro_dno, then unhooks itself.
 */
using UnityEngine;
using static CoreGame;

public class Gorn_dnoplace:Apply {
	
	// Use this for initialization
	protected override void Start () {	
		base.Start();
		FirstApply += F1;
	}
	
	void F1() {
		GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = true;
		GameObject.Find("zApply_dnopech").GetComponent<Collider2D>().enabled = false ;
		SaveProfile.SaveXML( "zApply_dnopech", Application.loadedLevelName);
		GameObject.Find(player.currSlot).GetComponent<PickInventory>().CleanInventory();
		SaveProfile.SaveXML( "zClick_mech", "Collider", Application.loadedLevelName);
		SaveProfile.SaveXML( "vedro_dno", "SpriteOn", Application.loadedLevelName);
		SaveProfile.SaveAnimationState("VedroGorn", "sate_vpechi", Application.loadedLevelName);
		GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = true;
		// C_1 is subscribed before the animation coroutine starts and removes itself when called,
		// so it runs once per apply.
		AnimatorEdit.OnClicked += C_1;
		StartCoroutine(AnimatorEdit.FinishAnimation(GameObject.Find("VedroGorn").transform, "dno_vtopku"));
	}	
	void C_1() {
		GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = false;
		AnimatorEdit.OnClicked -= C_1;
		GameObject.Find("zClick_mech").GetComponent<Collider2D>().enabled = true;  
		GameObject.Find("vedro_dno").GetComponent<SpriteRenderer>().enabled = true;
	}	
}
