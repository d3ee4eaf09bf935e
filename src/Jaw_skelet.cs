/*
 * When FirstApply calls F1, it disables and records this object, blocks input with FullBlock,
 * plays set_chelust and records the skeleton's new sprites and colliders. Z1 later applies those
 * changes live on the next AnimatorEdit.OnClicked and releases the block.
 */
using UnityEngine;
using static WriteAndReadXML;
using static CoreGame;

public class Jaw_skelet : Apply
{
	void F1 ()
	{
		GetComponent<Collider2D>().enabled = false;
		SaveProfile.SaveXML(gameObject.name,Application.loadedLevelName);
		GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled=true;
		AnimatorEdit.OnClicked+=Z1;
		StartCoroutine(AnimatorEdit.FinishAnimation(GameObject.Find("skelik").transform,"set_chelust"));
		SaveProfile.SaveAnimationState("skelik","state_open_skel",Application.loadedLevelName);
		// These saves run before Z1 applies the matching live changes, so the saved state is ahead
		// of the scene until the click.
		SaveProfile.SaveXML("a08_chelyst","SpriteOn",Application.loadedLevelName);
		SaveProfile.SaveXML("a08_cherep2","SpriteOn",Application.loadedLevelName);
		SaveProfile.SaveXML("a08_skull","Collider",Application.loadedLevelName);
		SaveProfile.SaveXML("i08_fireshield","Collider",Application.loadedLevelName);
		SaveProfile.SaveXML("a08_skelet_shield_ask",Application.loadedLevelName);
		GameObject.Find("a08_skelet_shield_ask").GetComponent<Collider2D>().enabled = false;
		GameObject.Find(player.currSlot).GetComponent<PickInventory>().CleanInventory();
	}
	
	protected override void Start ()
	{
		base.Start ();
		FirstApply += F1;
	}
	/// <summary>
	/// Unsubscribes itself, so it runs once for each F1.
	/// </summary>
	void Z1 ()
	{
		GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled=false;
		GameObject.Find("a08_chelyst").GetComponent<SpriteRenderer>().enabled = true;
		GameObject.Find("a08_cherep2").GetComponent<SpriteRenderer>().enabled = true;
		AnimatorEdit.OnClicked-=Z1;
		GameObject.Find("a08_skull").GetComponent<Collider2D>().enabled = true;
		GameObject.Find("i08_fireshield").GetComponent<Collider2D>().enabled = true;
	}
}
