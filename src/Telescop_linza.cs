/*
 * Fits the lens. F1 runs on the inherited FirstApply event: it uses up the held item, shows and
 * saves part5 and the glass sprite, and plays a sound. If part1 is already visible, it also blocks
 * input and plays the completion animation. Z1 then unblocks input and turns off the two block
 * colliders.
 */
using UnityEngine;

public class Telescop_linza : Apply
{
	private void F1 ()

	{
		GameObject.Find("a07_teleskop_linza").GetComponent<Collider2D>().enabled = false;
		CoreGame.SaveProfile.SaveXML("a07_teleskop_linza", Application.loadedLevelName);
		// Clearing the slot uses up the lens that was in hand.
		GameObject.Find (CoreGame.player.currSlot).GetComponent<PickInventory> ().CleanInventory ();
		CoreGame.SaveProfile.SaveXML("part5","Collider",Application.loadedLevelName);
		CoreGame.SaveProfile.SaveXML("part5","SpriteOn",Application.loadedLevelName);
		gameObject.GetComponent<AudioSource>().Play();
		CoreGame.SaveProfile.SaveXML("a07_main_teleskop_steklo", "SpriteOn", Application.loadedLevelName);
		GameObject.Find("part5").GetComponent<Collider2D>().enabled = true;
		GameObject.Find("part5").GetComponent<SpriteRenderer>().enabled = true;
		GameObject.Find("a07_main_teleskop_steklo").GetComponent<SpriteRenderer>().enabled = true;
		// Completion runs only if part1's sprite is already enabled. Otherwise F1 ends after
		// showing part5.
		if (GameObject.Find("part1").GetComponent<SpriteRenderer>().enabled) {
		// This is saved before the animation starts, so the saved state does not wait for Z1.
		CoreGame.SaveProfile.SaveXML("a07_block", Application.loadedLevelName);
			GameObject.Find ("FullBlock").GetComponent<Collider2D> ().enabled = true;
			AnimatorEdit.OnClicked += Z1;
			StartCoroutine (AnimatorEdit.FinishAnimation (GameObject.Find ("TeleskoCompleteClip").transform, "teleskop_complete"));
		}
	}

	protected override void Start ()
	{
		base.Start ();
		FirstApply += F1;
	}

	private void Z1 ()
	{
		GameObject.Find ("FullBlock").GetComponent<Collider2D> ().enabled = false;
		// Z1 removes itself, so it runs once per completion.
		AnimatorEdit.OnClicked -= Z1;
		GameObject.Find ("a07_block").GetComponent<Collider2D> ().enabled = false;
		GameObject.Find ("a07_block_ask").GetComponent<Collider2D> ().enabled = false;
	}


}
