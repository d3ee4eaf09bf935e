/*
 * The code button for digit 5. Pressed right after 2, it lights cifra5. Pressed in any other
 * order, it shows krest, enables FullBlock and schedules Z1 to reset the panel.
 */
using UnityEngine;
using System.Collections;

public class Click_5 : MonoBehaviour
{
	private void OnMouseDown ()
	{
		if (Input.GetMouseButtonDown (0))
		{
			if (CoreGame.player.itemInHand == string.Empty)
			{
			    // Click_2 is what lights cifra2, so this check means 2 was pressed before 5.
			    if (GameObject.Find("cifra2").GetComponent<SpriteRenderer>().enabled)
                {
                    gameObject.GetComponent<Collider2D>().enabled = false;
                    gameObject.GetComponent<SpriteRenderer>().enabled = true;
                    gameObject.GetComponent<AudioSource>().Play();
                    GameObject.Find("cifra5").GetComponent<SpriteRenderer>().enabled = true;
			    }
                else
			    {
                    // Z1 is started by its name string, so renaming it breaks the reset. It waits
                    // while the failure state below is set straight away.
                    StartCoroutine("Z1");
			        gameObject.GetComponent<Collider2D>().enabled = false;
			        gameObject.GetComponent<SpriteRenderer>().enabled = true;
			        GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = true;
                    GameObject.Find("krest").GetComponent<SpriteRenderer>().enabled = true;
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
    /// Two seconds later, Z1 undoes the failure: FullBlock and krest go off, and every child of
    /// Buttons19 gets its collider back with its sprite hidden, so pressed buttons can be pressed
    /// again.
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
