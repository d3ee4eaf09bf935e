using UnityEngine;
using System.Collections;

/// <summary>
/// The code button for digit 7. It follows the same pattern as Click_5 but needs both cifra2 and
/// cifra5 lit. On a wrong order it shows krest, hides cifra2 and schedules the same two second
/// reset.
/// </summary>
public class Click_7 : MonoBehaviour
{
	private void OnMouseDown()
	{
		if (Input.GetMouseButtonDown(0))
		{
			if (CoreGame.player.itemInHand == string.Empty)
			{
				// Example: pressing 2 and then 7 leaves cifra5 off, so control goes to the else
				// branch. That branch hides cifra2 again, so the sequence must restart.
				if (GameObject.Find("cifra2").GetComponent<SpriteRenderer>().enabled && GameObject.Find("cifra5").GetComponent<SpriteRenderer>().enabled)
				{
					gameObject.GetComponent<Collider2D>().enabled = false;
					gameObject.GetComponent<SpriteRenderer>().enabled = true;
					gameObject.GetComponent<AudioSource>().Play();
					GameObject.Find("cifra7").GetComponent<SpriteRenderer>().enabled = true;
				}
				else
				{
					StartCoroutine("Z1");
					gameObject.GetComponent<Collider2D>().enabled = false;
					gameObject.GetComponent<SpriteRenderer>().enabled = true;
					GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = true;
					GameObject.Find("krest").GetComponent<SpriteRenderer>().enabled = true;
					GameObject.Find("cifra2").GetComponent<SpriteRenderer>().enabled = false;
					GameObject.Find("Buttons19").GetComponent<AudioSource>().Play();
				}
			}
			else
			{
				StartCoroutine(GameObject.Find(CoreGame.player.currSlot).GetComponent<PickInventory>().GoHome());
			}
		}
	}

	/// <summary>
	/// Z1 is started by name above. It clears FullBlock and krest and re-arms every Buttons19 child
	/// after two seconds.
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
