/*
 * Applying the selected item sends its slot back with GoHome instead of cleaning it. The final
 * animation states of fenix, hog and kokon, plus the zone_HOG collider, are saved up front. The
 * fenix and kokon animations and the Fen_31_main clip then start together under the FullBlock
 * input block. fr1 lifts the block, enables zone_HOG and starts hog_on.
 */
using UnityEngine;
using static CoreGame;

public class Fenix_31 : Apply
{

	void F1() //action apply
	{
		GameObject.Find ("FullBlock").GetComponent<Collider2D> ().enabled = true; // отделяет состояние выделения инвентаря от общего прохождения КП
		GetComponent<Collider2D> ().enabled = false;
		SaveProfile.SaveXML (gameObject.name, Application.loadedLevelName);

		StartCoroutine(GameObject.Find (player.currSlot).GetComponent<PickInventory> ().GoHome());
		SaveProfile.SaveXML ("zone_HOG", "Collider",Application.loadedLevelName);
		SaveProfile.SaveAnimationState ("fenix", "finish", Application.loadedLevelName); //save state animation
		SaveProfile.SaveAnimationState ("hog", "hog_on", Application.loadedLevelName); //save state animation
		SaveProfile.SaveAnimationState ("kokon", "state_puitini_net", Application.loadedLevelName); //save state animation

		// endevent
		AnimatorEdit.OnClicked += fr1;
		// Only the fenix animation goes through FinishAnimation with fr1 waiting on OnClicked;
		// kokon is started without any completion hook.
		StartCoroutine(AnimatorEdit.FinishAnimation(GameObject.Find("fenix").transform, "finx_firemain"));
		AnimatorEdit.StartAnimation (GameObject.Find ("kokon").transform, "kokon_fenix_fire");
		GameObject.Find ("Fen_31_main").GetComponent<PlayClip> ().Play ();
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
		GameObject.Find ("zone_HOG").GetComponent<Collider2D>().enabled = true;
        AnimatorEdit.StartAnimation(GameObject.Find("hog").transform, "hog_on");


    }
}
