/*
 * An empty-handed left click starts a pickup animation. When AnimatorEdit raises OnClicked, Z1
 * saves the event and passes the i07_lom item to its pickup components.
 */
using UnityEngine;

public class Grab_lom07 : MonoBehaviour {
	private void OnMouseDown ()
	{
		if (Input.GetMouseButtonDown (0)) {
			if (CoreGame.player.itemInHand == string.Empty) {
				// Input is blocked while the animation plays: this collider is turned off and
				// FullBlock's collider is turned on.
				gameObject.GetComponent<Collider2D> ().enabled = false;
				GameObject.Find ("FullBlock").GetComponent<Collider2D> ().enabled = true;
				AnimatorEdit.OnClicked += Z1;
				StartCoroutine (AnimatorEdit.FinishAnimation (GameObject.Find ("vinsent07").transform, "vinsent_skaf_up"));
				GameObject.Find ("vinsent071").GetComponent<PlayClip> ().Play ();
			} else {
				// If an item is held, the click sends it back to its inventory slot instead.
				StartCoroutine (GameObject.Find (CoreGame.player.currSlot).GetComponent<PickInventory> ().GoHome ());
			}
		}
	}

	private void Z1 ()
	{
		CoreGame.SaveProfile.SaveXML ("zClick_vinc07", Application.loadedLevelName);
		GameObject.Find ("FullBlock").GetComponent<Collider2D> ().enabled = false;
		// Z1 removes itself here, so it runs only once per grab.
		AnimatorEdit.OnClicked -= Z1;
		GameObject.Find ("i07_lom").GetComponent<PickItem> ().OnMouseDown ();
		GameObject.Find ("i07_lom").GetComponent<LastPick> ().OnMouseDown ();
	}


}
