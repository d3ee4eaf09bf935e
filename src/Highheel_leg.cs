/*
 * Applying the item to zApply_highheels saves the ryka, noga1 and i16_steklorez states, clears the
 * held item and plays set_tuflya on Noga. Z1 then makes i16_steklorez clickable, turns noga1 off
 * and shows ryka.
 */
using UnityEngine;

public class Highheel_leg : Apply {

	protected override void Start()
	{
		base.Start ();
		FirstApply += F1;
	}
	void F1(){
		GameObject.Find("FullBlock").GetComponent<Collider2D> ().enabled=true;
		GameObject.Find ("zApply_highheels").GetComponent<Collider2D> ().enabled=false;
		CoreGame.SaveProfile.SaveXML("ryka","SpriteOn",Application.loadedLevelName);
		CoreGame.SaveProfile.SaveXML("noga1","EnabledOff",Application.loadedLevelName);

		CoreGame.SaveProfile.SaveXML("i16_steklorez","Collider",Application.loadedLevelName);
		CoreGame.SaveProfile.SaveXML("zApply_highheels",Application.loadedLevelName);

		GameObject.Find(CoreGame.player.currSlot).GetComponent<PickInventory>().CleanInventory();
		CoreGame.SaveProfile.SaveAnimationState ("Noga", "state_ruka", Application.loadedLevelName);
		AnimatorEdit.OnClicked += Z1;
		StartCoroutine (AnimatorEdit.FinishAnimation (GameObject.Find ("Noga").transform, "set_tuflya"));

	}
	void Z1(){
		GameObject.Find ("FullBlock").GetComponent<Collider2D>().enabled=false;
		AnimatorEdit.OnClicked -= Z1;

		GameObject.Find ("i16_steklorez").GetComponent<Collider2D>().enabled=true;
		// noga1 is deactivated here, so any later GameObject.Find for it returns null. Picking up
		// i16_steklorez in Events_16 turns ryka off again.
		GameObject.Find ("noga1").SetActive (false);

		GameObject.Find ("ryka").GetComponent<SpriteRenderer>().enabled=true;

	}
}
