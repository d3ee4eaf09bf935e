/*
 * Applying the item to zApply_kotel_vedro saves _vedKot for Check_kotel16, clears the held item
 * and plays add_vater on kotel16. Z1 then sets the live flag.
 */
using UnityEngine;

public class Vedro_kotel : Apply {

	protected override void Start()
	{
		base.Start ();
		FirstApply += F1;
	}
	void F1(){
		GameObject.Find("FullBlock").GetComponent<Collider2D> ().enabled=true;
		GameObject.Find ("zApply_kotel_vedro").GetComponent<Collider2D> ().enabled=false;
		CoreGame.SaveProfile.SaveParam ("zKP_kotel", "Check_kotel16", "_vedKot", true, Application.loadedLevelName);
		CoreGame.SaveProfile.SaveXML("zApply_kotel_vedro",Application.loadedLevelName);

		GameObject.Find(CoreGame.player.currSlot).GetComponent<PickInventory>().CleanInventory();
		
		// Unlike Krn_kotel and Truba_kotel, this script saves no animation state before the
		// animation starts.
		AnimatorEdit.OnClicked += Z1;
		StartCoroutine (AnimatorEdit.FinishAnimation (GameObject.Find ("kotel16").transform, "add_vater"));

	}
	void Z1(){
		GameObject.Find ("FullBlock").GetComponent<Collider2D>().enabled=false;
		AnimatorEdit.OnClicked -= Z1;
		GameObject.Find ("zKP_kotel").GetComponent<Check_kotel16>()._vedKot=true;
	}
}
