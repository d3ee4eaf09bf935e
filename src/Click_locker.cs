using UnityEngine;

/// <summary>
/// Opens the box once the acid has worked on the chain. A left click with an empty hand disables
/// this collider, saves the opened state, swaps the a19_tymba_close sprite for tymba_open and
/// tymba_open_kost, and plays open_yashik on Acidchain. When that finishes, Z1 enables the
/// i19_skeletkey pickup. With an item in hand, the click goes to GoHome instead.
/// </summary>
public class Click_locker : MonoBehaviour
{
	private void OnMouseDown ()
	{
		if (Input.GetMouseButtonDown (0))
		{
			if (CoreGame.player.itemInHand == string.Empty)
			{
				gameObject.GetComponent<Collider2D>().enabled = false;
				CoreGame.SaveProfile.SaveXML (gameObject.name, Application.loadedLevelName);
				CoreGame.SaveProfile.SaveXML ("i19_skeletkey", "Collider", Application.loadedLevelName);
				// This overwrites the Acidchain animation state that Acid_locker saved as
				// state_cepi_net, so a reload shows the opened box.
				CoreGame.SaveProfile.SaveAnimationState ("Acidchain", "state_open", Application.loadedLevelName);
				// Acid_locker saved a19_tymba_close as shown; this call records it again as it is
				// hidden just below.
				CoreGame.SaveProfile.SaveXML("a19_tymba_close", Application.loadedLevelName);
                GameObject.Find("a19_tymba_close").GetComponent<SpriteRenderer>().enabled = false;
				CoreGame.SaveProfile.SaveXML("tymba_open","SpriteOn", Application.loadedLevelName);
				CoreGame.SaveProfile.SaveXML ("tymba_open_kost", "SpriteOn", Application.loadedLevelName);
                GameObject.Find("tymba_open").GetComponent<SpriteRenderer>().enabled = true;
				GameObject.Find("tymba_open_kost").GetComponent<SpriteRenderer>().enabled = true;
	            GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = true;
				// FullBlock stays enabled until Z1, which removes itself from OnClicked before
				// enabling i19_skeletkey, so it runs once.
				AnimatorEdit.OnClicked += Z1;
				StartCoroutine(AnimatorEdit.FinishAnimation(GameObject.Find("Acidchain").transform, "open_yashik"));
			}
			else
			{
				StartCoroutine(GameObject.Find(CoreGame.player.currSlot).GetComponent<PickInventory>().GoHome());
			}
		}
	}

	private void Z1()
	{
		GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = false;
		AnimatorEdit.OnClicked -= Z1;
		GameObject.Find("i19_skeletkey").GetComponent<Collider2D>().enabled = true;
	}
}
