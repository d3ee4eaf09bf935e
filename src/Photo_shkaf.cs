/*
 * Uses the held item on the cabinet. F1 runs on the inherited FirstApply event: it blocks input,
 * saves the new states, clears the slot and plays an animation. Z1 runs on AnimatorEdit.OnClicked:
 * it unblocks input, shows state_hkaf and enables the two items that Events_07 watches.
 */
using UnityEngine;

public class Photo_shkaf : Apply
{
		private void F1 ()
			{
			GameObject.Find("FullBlock").GetComponent<Collider2D> ().enabled = true;
			GameObject.Find("a07_shkaf_photo").GetComponent<Collider2D> ().enabled = false;
			// The sprite is saved as on here, but Z1 only enables it later, after the animation.
			CoreGame.SaveProfile.SaveXML("state_hkaf","SpriteOn",Application.loadedLevelName);
			CoreGame.SaveProfile.SaveXML ("a07_shkaf_photo", Application.loadedLevelName);
            GameObject.Find(CoreGame.player.currSlot).GetComponent<PickInventory>().CleanInventory();
			AnimatorEdit.OnClicked += Z1;
			StartCoroutine (AnimatorEdit.FinishAnimation (GameObject.Find("shkaf").transform, "vkley_fotku"));
			CoreGame.SaveProfile.SaveAnimationState("shkaf","state_skaf_open",Application.loadedLevelName);
			// These colliders are saved as on now, although Z1 is what turns them on in the scene.
			CoreGame.SaveProfile.SaveXML("i07_bluepaint","Collider", Application.loadedLevelName);
			CoreGame.SaveProfile.SaveXML("i07_firesable","Collider", Application.loadedLevelName);
			}
	protected override void Start ()
	{
		base.Start ();
		FirstApply += F1;

	}
	private void Z1 ()
	{
		GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = false;
		GameObject.Find("state_hkaf").GetComponent<SpriteRenderer>().enabled = true;
		// Z1 removes itself, so it runs only once.
		AnimatorEdit.OnClicked -= Z1;
		GameObject.Find("i07_bluepaint").GetComponent<Collider2D> ().enabled = true;
		GameObject.Find("i07_firesable").GetComponent<Collider2D> ().enabled = true;
		BaseDiary.BD.SaveDiary ("page13", "State_1");
	}

}
