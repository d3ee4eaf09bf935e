/*
 * When FirstApply calls F1, it enables the FullBlock collider, disables and records this object,
 * sends the current inventory item home, saves the recovery state and starts the torch animations
 * and clip.
 */
using UnityEngine;
using static WriteAndReadXML;
using static CoreGame;

public class Fenix_light_08 : Apply {
	
	void F1 ()
	{
		GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled=true;
		GetComponent<Collider2D>().enabled = false;
		SaveProfile.SaveXML(gameObject.name,Application.loadedLevelName);
		StartCoroutine(GameObject.Find(player.currSlot).GetComponent<PickInventory>().GoHome());
		SaveProfile.SaveAnimationState("recovery","recovery_light",Application.loadedLevelName);
		AnimatorEdit.OnClicked+=Z1;
		StartCoroutine(AnimatorEdit.FinishAnimation(GameObject.Find("recovery").transform,"fenix_fire_fakel"));
		AnimatorEdit.StartAnimation(GameObject.Find("fenix_v_pogrebke").transform,"fire_fakel");
		GameObject.Find("fenix_v_pogrebke1").GetComponent<PlayClip>().Play();
	}
	protected override void Start ()
	{
		base.Start ();
		FirstApply += F1;
	}

	/// <summary>
	/// Fires on AnimatorEdit.OnClicked, releases FullBlock and unsubscribes itself, so it runs
	/// once.
	/// </summary>
	void Z1 ()
	{
		GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled=false;
		AnimatorEdit.OnClicked-=Z1;
	}
}
