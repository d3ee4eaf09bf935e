/*
 * Applying the item to zApply_kotel_ventil saves _kraKot for Check_kotel16 along with the ventil
 * sprite, clears the held item and plays set_ventil. Z1 then sets the live _kraKot flag and shows
 * ventil.
 */
using UnityEngine;

public class Krn_kotel : Apply {

	protected override void Start()
	{
		base.Start ();
		FirstApply += F1;
	}
	void F1(){
		GameObject.Find("FullBlock").GetComponent<Collider2D> ().enabled=true;
		GameObject.Find ("zApply_kotel_ventil").GetComponent<Collider2D> ().enabled=false;
		// The flag is written twice: to the profile here, and on the live Check_kotel16 in Z1,
		// which its Update checks every frame.
		CoreGame.SaveProfile.SaveParam ("zKP_kotel", "Check_kotel16", "_kraKot", true, Application.loadedLevelName);
		CoreGame.SaveProfile.SaveXML("zApply_kotel_ventil",Application.loadedLevelName);
		CoreGame.SaveProfile.SaveXML("ventil","SpriteOn",Application.loadedLevelName);
		
		GameObject.Find(CoreGame.player.currSlot).GetComponent<PickInventory>().CleanInventory();
		CoreGame.SaveProfile.SaveAnimationState ("ventil16", "state_ventil", Application.loadedLevelName);
		AnimatorEdit.OnClicked += Z1;
		StartCoroutine (AnimatorEdit.FinishAnimation (GameObject.Find ("ventil16").transform, "set_ventil"));

	}
	void Z1(){

		GameObject.Find ("FullBlock").GetComponent<Collider2D>().enabled=false;
		AnimatorEdit.OnClicked -= Z1;
		GameObject.Find ("zKP_kotel").GetComponent<Check_kotel16>()._kraKot=true;
		GameObject.Find ("ventil").GetComponent<SpriteRenderer>().enabled=true;
	
	}
}
