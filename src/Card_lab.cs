/*
 * Applying the selected item consumes it and records the door objects and zone_34 for the current
 * level. It also sets the scene34 map location to openActivate while the door_open animation runs.
 * fr1 is subscribed to AnimatorEdit.OnClicked and lifts the FullBlock input block. It then closes
 * the open close-up, plays the door sound and swaps the zone_KP_labdoor collider for zone_34.
 */
using UnityEngine;
using static CoreGame;

public class Card_lab : Apply
{
    void F1() //action apply
	{
		GameObject.Find ("FullBlock").GetComponent<Collider2D> ().enabled = true; // отделяет состояние выделения инвентаря от общего прохождения КП
		GetComponent<Collider2D> ().enabled = false;
		SaveProfile.SaveXML (gameObject.name, Application.loadedLevelName);
        GameObject.Find (player.currSlot).GetComponent<PickInventory> ().CleanInventory ();
		AnimatorEdit.OnClicked += fr1;
		StartCoroutine(AnimatorEdit.FinishAnimation(GameObject.Find("doorkey").transform, "door_open"));
		SaveProfile.SaveXML ("zKP_labdoor", Application.loadedLevelName);
		SaveProfile.SaveXML ("dveri_close", Application.loadedLevelName);
		SaveProfile.SaveXML ("zone_KP_labdoor", Application.loadedLevelName);
		// The extra "Collider" argument saves zone_34 differently from the plain SaveXML calls
		// above, and fr1 turns on the matching collider in the live scene.
		SaveProfile.SaveXML ("zone_34","Collider",Application.loadedLevelName);
        GlobalMap.GM.GetLocations("scene34").CurState = Location.StateLocation.openActivate;
    }
    protected override void Start()
	{
		base.Start ();
		FirstApply += F1; //action apply
	}

	void fr1()
	{
		GameObject.Find ("FullBlock").GetComponent<Collider2D>().enabled = false;
		AnimatorEdit.OnClicked -= fr1;
		StartCoroutine(KP_action.currKP.KP_Close(GlobalConstant.currentOpenedKP, false));
		GameObject.Find ("dveri_close").GetComponent<AudioSource> ().Play ();

		GameObject.Find ("zone_KP_labdoor").GetComponent<Collider2D> ().enabled = false;
		GameObject.Find ("zone_34").GetComponent<Collider2D> ().enabled = true;
		GameObject.Find ("zone_KP_labdoor").GetComponent<KP_action>().eventFullClose += delegate {
			GameObject.Find ("dveri_close").GetComponent<SpriteRenderer> ().enabled = false;
		};
	}
}
