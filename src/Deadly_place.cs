/*
 * Applying the selected item consumes it, saves the dialog items and the new scene state, and
 * plays the Poison_root animation under the FullBlock input block. Control then passes along a
 * chain of steps. fr1 waits for zone_KP_root to report its full close, fr2 plays muxolovka_kaput,
 * and fr3 lifts the block and opens the zone_dialog_geo2 dialog.
 */
using UnityEngine;
using static CoreGame;


public class Deadly_place : Apply
{

	void F1() //action apply
	{
		GameObject.Find ("FullBlock").GetComponent<Collider2D> ().enabled = true; 

		GameObject.Find ("zApply_deadlypoison").GetComponent<Collider2D> ().enabled = false;
        GameObject.Find("zone_dialog_geo2").GetComponent<Dialog>().SaveItems();
        SaveProfile.SaveXML("zone_KP_root", Application.loadedLevelName);

		SaveProfile.SaveXML ("zone_ask_crazyflower", Application.loadedLevelName);
        GameObject.Find("zone_ask_crazyflower").GetComponent<Collider2D>().enabled = false;
		SaveProfile.SaveXML ("zKP_root", Application.loadedLevelName);
		GameObject.Find (player.currSlot).GetComponent<PickInventory> ().CleanInventory ();

		SaveProfile.SaveAnimationState ("givaya", "muxolovka_doxlaya", Application.loadedLevelName); //save state animation
		SaveProfile.SaveAnimationState ("stiki", "state_ushel", Application.loadedLevelName); //save state animation
		// endevent

		AnimatorEdit.OnClicked += fr1;
		StartCoroutine(AnimatorEdit.FinishAnimation(GameObject.Find("Poison_root").transform, "yadom"));

	}
	protected override void Start()
	{
		base.Start ();
		FirstApply += F1; //action apply
	}

	/// <summary>
	/// FullBlock stays enabled through this method and fr2, so input remains blocked from F1 until
	/// fr3 opens the dialog.
	/// </summary>
	void fr1()
	{

		AnimatorEdit.OnClicked -= fr1;

		// The handler is attached before KP_Close is started, so it is already in place even if
		// the close finishes during StartCoroutine's first synchronous step.
		GameObject.Find ("zone_KP_root").GetComponent<KP_action> ().eventFullClose += delegate {
			StartCoroutine ("fr2");
		};
		StartCoroutine(KP_action.currKP.KP_Close(GlobalConstant.currentOpenedKP, true));
	}

	void fr2()
	{
		AnimatorEdit.OnClicked -= fr2;
		AnimatorEdit.OnClicked += fr3;
		StartCoroutine (AnimatorEdit.FinishAnimation (GameObject.Find ("givaya").transform, "muxolovka_kaput"));
	}

	void fr3()
	{
		AnimatorEdit.OnClicked -= fr3;
		GameObject.Find ("FullBlock").GetComponent<Collider2D>().enabled = false;	
		GameObject.Find ("zone_dialog_geo2").GetComponent<Dialog> ().OnMouseDown ();
		GameObject.Find ("Dial1").transform.position = new Vector3 (0, 0, -4);

	}
}
