/*
 * Applying the held item to zApply_dnoklesh saves zone, collider, object and sprite states and the
 * VedroGorn animator state, then plays take_dninu on VedroGorn with FullBlock enabled. The
 * inventory slot is not cleared here. C_1 then unlocks input, enables zApply_dnovedro, deactivates
 * schipci and vedro_dno and shows vedro_dno_zakleennoe.
 */
using UnityEngine;
using static CoreGame;

public class Gorn_klesh : Apply {

	// Use this for initialization
	protected override void Start () {	
		base.Start();
		FirstApply += F1;
	}
	
	void F1() {
		GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = true;
		GameObject.Find("zApply_dnoklesh").GetComponent<Collider2D>().enabled = false ;
		SaveProfile.SaveXML( "zApply_dnoklesh", Application.loadedLevelName);
		SaveProfile.SaveXML( "zApply_dnovedro", "Collider", Application.loadedLevelName);
		SaveProfile.SaveXML( "schipci", "EnabledOff", Application.loadedLevelName);
		SaveProfile.SaveXML( "vedro_dno", "EnabledOff", Application.loadedLevelName);
		SaveProfile.SaveXML( "vedro_dno_zakleennoe", "SpriteOn", Application.loadedLevelName);
		SaveProfile.SaveAnimationState("VedroGorn", "state_dno_rasplavlennoe", Application.loadedLevelName);
		GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = true;
		AnimatorEdit.OnClicked += C_1;
		StartCoroutine(AnimatorEdit.FinishAnimation(GameObject.Find("VedroGorn").transform, "take_dninu"));
	}
	
	void C_1() {
		GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = false;
		AnimatorEdit.OnClicked -= C_1;
		GameObject.Find("zApply_dnovedro").GetComponent<Collider2D>().enabled = true; 
		// SetActive(false) matches the EnabledOff entries saved in F1; GameObject.Find skips
		// inactive objects, so these two can no longer be found by name afterwards.
		GameObject.Find("schipci").SetActive(false);
		GameObject.Find("vedro_dno").SetActive(false);
		GameObject.Find("vedro_dno_zakleennoe").GetComponent<SpriteRenderer>().enabled = true;  
	}	
}
