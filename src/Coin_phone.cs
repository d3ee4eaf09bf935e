/*
 * Applying the held item to this object locks input with FullBlock, disables its own collider,
 * saves the new scene state, empties the inventory slot and plays set_monet_get_yad on budka. C_1
 * then unlocks input and enables the zClick_ie collider.
 */
using UnityEngine;
using static CoreGame;

public class Coin_phone:Apply {

	// Use this for initialization	
	protected override void Start () {	
		base.Start();
		FirstApply += F1;
	}
	
	void F1() {
		GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = true;
		GetComponent<Collider2D>().enabled = false ; 
		SaveProfile.SaveXML( name, Application.loadedLevelName);
		SaveProfile.SaveXML( "zClick_ie", "Collider", Application.loadedLevelName);
		GameObject.Find(player.currSlot).GetComponent<PickInventory>().CleanInventory();
		SaveProfile.SaveAnimationState("budka", "state_recetp", Application.loadedLevelName);
		// C_1 removes itself from OnClicked when it runs, so each apply triggers it once.
		AnimatorEdit.OnClicked += C_1;
		StartCoroutine(AnimatorEdit.FinishAnimation(GameObject.Find("budka").transform, "set_monet_get_yad"));
	}
	
	void C_1() {
		GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = false;
		AnimatorEdit.OnClicked -= C_1;
		GameObject.Find("zClick_ie").GetComponent<Collider2D>().enabled = true;
	}	
}
