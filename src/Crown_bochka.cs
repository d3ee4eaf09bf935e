/*
 * Applying the crown to the bochka records the new scene state, clears the held item and plays
 * set_crown. When set_crown ends, Z1 shows bochka_kp2 and opens zone_MI_second as if it had been
 * clicked.
 */
using UnityEngine;

public class Crown_bochka : Apply {

	protected override void Start()
	{
		base.Start ();
		FirstApply += F1;
	}
	void F1(){
		GameObject.Find("FullBlock").GetComponent<Collider2D> ().enabled=true;
		GameObject.Find ("zApply_crown").GetComponent<Collider2D> ().enabled=false;
		CoreGame.SaveProfile.SaveXML("zApply_crown",Application.loadedLevelName);
		CoreGame.SaveProfile.SaveXML("zone_MI","Collider",Application.loadedLevelName);
		CoreGame.SaveProfile.SaveXML("zone_KP_bochka","ColliderOff",Application.loadedLevelName);
		CoreGame.SaveProfile.SaveXML("bochka_kp2","SpriteOn",Application.loadedLevelName);

		GameObject.Find(CoreGame.player.currSlot).GetComponent<PickInventory>().CleanInventory();
		CoreGame.SaveProfile.SaveAnimationState ("bochka", "state_crown_open", Application.loadedLevelName);
		AnimatorEdit.OnClicked += Z1;
		StartCoroutine (AnimatorEdit.FinishAnimation (GameObject.Find ("bochka").transform, "set_crown"));

	}

	void Z1(){
		GameObject.Find ("FullBlock").GetComponent<Collider2D>().enabled=false;
		AnimatorEdit.OnClicked -= Z1;
		GameObject.Find ("bochka_kp2").GetComponent<SpriteRenderer>().enabled=true;
		// The InputGame is looked up before zone_MI_second is saved. Its OnMouseDown is then
		// called directly, so no actual click is needed to open it.
		InputGame zMI = GameObject.Find ("zone_MI_second").GetComponentInChildren<InputGame> ();
		CoreGame.SaveProfile.SaveXML ("zone_MI_second", Application.loadedLevelName);
		zMI.OnMouseDown();

	}
}
