/*
 * When the held item is applied, F1 disables zApply_divcrown, saves sprite, collider and animator
 * states for the koroleva objects, clears the inventory slot and plays set_crown on korolea with
 * FullBlock enabled. C_1 runs on the next AnimatorEdit.OnClicked, shows the three sprites and
 * enables the i30_gaika3 collider.
 */
using UnityEngine;
using static CoreGame;

public class Divcrown_place:Apply {

	// Use this for initialization	
	protected override void Start () {	
		base.Start();
		FirstApply += F1;
	}
	
	void F1() {

		GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = true;
		GameObject.Find("zApply_divcrown").GetComponent<Collider2D>().enabled = false ;
		// These saved SpriteOn and Collider entries describe the same end state that C_1 applies
		// live, so the two lists must be kept in step.
		SaveProfile.SaveXML( "koroleva_korona", "SpriteOn", Application.loadedLevelName);
		SaveProfile.SaveXML( "koroleva_kylon_open", "SpriteOn", Application.loadedLevelName);
		SaveProfile.SaveXML( "koroleva_gayka", "SpriteOn", Application.loadedLevelName);
		SaveProfile.SaveXML( "zApply_divcrown", Application.loadedLevelName);
		GameObject.Find(player.currSlot).GetComponent<PickInventory>().CleanInventory();
		SaveProfile.SaveXML( "i30_gaika3", "Collider", Application.loadedLevelName);
		SaveProfile.SaveAnimationState("korolea", "state_gaika", Application.loadedLevelName);
		GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = true;
		AnimatorEdit.OnClicked += C_1;
		StartCoroutine(AnimatorEdit.FinishAnimation(GameObject.Find("korolea").transform, "set_crown"));
	}		
	
	void C_1() {
		GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = false;

		GameObject.Find("koroleva_korona").GetComponent<SpriteRenderer>().enabled = true;
		GameObject.Find("koroleva_kylon_open").GetComponent<SpriteRenderer>().enabled = true;
		GameObject.Find("koroleva_gayka").GetComponent<SpriteRenderer>().enabled = true;
		AnimatorEdit.OnClicked -= C_1;
		GameObject.Find("i30_gaika3").GetComponent<Collider2D>().enabled = true;
	}	
}
