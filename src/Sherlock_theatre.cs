/*
 * When FirstApply calls F1, it disables a07_steele_theatre and records it and StartGame as
 * ColliderOff. It then empties the current slot, saves and starts state_sherlok_odet, hides the
 * panel and turns the theatre caption on.
 */
using UnityEngine;
using static WriteAndReadXML;
using static CoreGame;

public class Sherlock_theatre : Apply {
	
	void F1 ()
	{
		GameObject.Find("a07_steele_theatre").GetComponent<Collider2D>().enabled = false;
		SaveProfile.SaveXML("a07_steele_theatre",Parametrs.ColliderOff,Application.loadedLevelName);
		SaveProfile.SaveXML("StartGame",Parametrs.ColliderOff,Application.loadedLevelName);
		GameObject.Find(player.currSlot).GetComponent<PickInventory>().CleanInventory();
		SaveProfile.SaveAnimationState("sherlok_mover","state_sherlok_odet",Application.loadedLevelName);
		AnimatorEdit.StartAnimation(GameObject.Find("sherlok_mover").transform,"state_sherlok_odet");
		GUI_Panel.gp.HidePanel();
		GameTheatre.GT.activeTheatre = true;
		// At Alpha 1, GameTheatre.OnGUI skips the fade branch and draws through the base at once.
		GameTheatre.GT.Alpha=1f;
		
	}
	protected override void Start ()
	{
		base.Start ();
		FirstApply += F1;
	}
}
