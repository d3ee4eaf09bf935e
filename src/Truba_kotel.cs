/*
 * Applying the item to zApply_kotel_truba saves _truKot for Check_kotel16 along with the
 * tryba_main sprite, clears the held item and plays set_tube1 on tryba. Z1 then sets the live flag
 * and shows tryba_main.
 */
using UnityEngine;

public class Truba_kotel : Apply {

	protected override void Start()
	{
		base.Start ();
		FirstApply += F1;
	}
	void F1(){
		GameObject.Find("FullBlock").GetComponent<Collider2D> ().enabled=true;
		GameObject.Find ("zApply_kotel_truba").GetComponent<Collider2D> ().enabled=false;
		CoreGame.SaveProfile.SaveParam ("zKP_kotel", "Check_kotel16", "_truKot", true, Application.loadedLevelName);
		CoreGame.SaveProfile.SaveXML("zApply_kotel_truba",Application.loadedLevelName);
		CoreGame.SaveProfile.SaveXML("tryba_main","SpriteOn",Application.loadedLevelName);
		
		GameObject.Find(CoreGame.player.currSlot).GetComponent<PickInventory>().CleanInventory();
		CoreGame.SaveProfile.SaveAnimationState ("tryba", "state_tube1", Application.loadedLevelName);
		AnimatorEdit.OnClicked += Z1;
		StartCoroutine (AnimatorEdit.FinishAnimation (GameObject.Find ("tryba").transform, "set_tube1"));

	}
	void Z1(){

		GameObject.Find ("FullBlock").GetComponent<Collider2D>().enabled=false;
		AnimatorEdit.OnClicked -= Z1;
		// If _vedKot and _kraKot are already true, setting _truKot here starts Check_kotel16's
		// sequence on its next Update.
		GameObject.Find ("zKP_kotel").GetComponent<Check_kotel16>()._truKot=true;
		GameObject.Find ("tryba_main").GetComponent<SpriteRenderer>().enabled=true;
		
	}
}
