using UnityEngine;
using System.Collections;

/// <summary>
/// A wrong code button: any press with an empty hand counts as a failure. It hides cifra2, cifra5
/// and cifra7, shows krest, enables FullBlock and plays the Buttons19 sound, and Z1 resets the
/// panel two seconds later.
/// </summary>
public class Click_button : MonoBehaviour
{
	private void OnMouseDown()
	{
		if (Input.GetMouseButtonDown(0))
		{
			if (CoreGame.player.itemInHand == string.Empty)
			{
				// Z1 is started by name, so its name must stay as it is.
				StartCoroutine("Z1");
				gameObject.GetComponent<Collider2D>().enabled = false;
				gameObject.GetComponent<SpriteRenderer>().enabled = true;
				GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = true;
				GameObject.Find("cifra2").GetComponent<SpriteRenderer>().enabled = false;
				GameObject.Find("cifra5").GetComponent<SpriteRenderer>().enabled = false;
				GameObject.Find("cifra7").GetComponent<SpriteRenderer>().enabled = false;
				GameObject.Find("krest").GetComponent<SpriteRenderer>().enabled = true;
				GameObject.Find("Buttons19").GetComponent<AudioSource>().Play();
			}
			else
			{
				StartCoroutine(GameObject.Find(CoreGame.player.currSlot).GetComponent<PickInventory>().GoHome());
			}
		}
	}

	/// <summary>
	/// After two seconds, Z1 turns off FullBlock and krest, then gives each Buttons19 child its
	/// collider back and hides its sprite. The press made here is undone along with any others.
	/// </summary>
	private IEnumerator Z1()
	{
		yield return new WaitForSeconds(2);

		GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = false;
		GameObject.Find("krest").GetComponent<SpriteRenderer>().enabled = false;
		foreach (Transform child in GameObject.Find("Buttons19").transform)
		{
			child.GetComponent<Collider2D>().enabled = true;
			child.GetComponent<SpriteRenderer>().enabled = false;
		}
	}
}
