using UnityEngine;
using System.Collections;

/// <summary>
/// The final code button. With 2, 5 and 7 already lit it completes the code: it saves and shows the
/// holodilnik_open sprites, hides a19_main_zapiska, arms zApply_fenmeat's hint and plays open_safe
/// on seyf. Z1 then finishes the scene change once OnClicked fires. On a wrong order it hides
/// cifra2 and cifra5, shows krest and lets Z2 reset the panel after two seconds.
/// </summary>
public class Click_9 : MonoBehaviour
{
	private void OnMouseDown()
	{
		if (Input.GetMouseButtonDown(0))
		{
			if (CoreGame.player.itemInHand == string.Empty)
			{
				// All three earlier digits must be lit. Example: the order 2, 5, 9 leaves cifra7
				// off and takes the failure branch.
				if (GameObject.Find("cifra2").GetComponent<SpriteRenderer>().enabled && GameObject.Find("cifra5").GetComponent<SpriteRenderer>().enabled && GameObject.Find("cifra7").GetComponent<SpriteRenderer>().enabled)
				{
					gameObject.GetComponent<Collider2D>().enabled = false;
					gameObject.GetComponent<SpriteRenderer>().enabled = true;
					GameObject.Find("cifra9").GetComponent<SpriteRenderer>().enabled = true;
					gameObject.GetComponent<AudioSource>().Play();
				    // These saves mirror the sprite changes made just below, and the save of
				    // a19_main_zapiska matches its sprite being turned off.
				    CoreGame.SaveProfile.SaveXML("holodilnik_open", "SpriteOn", Application.loadedLevelName);
				    CoreGame.SaveProfile.SaveXML("holodilnik_open_light", "SpriteOn", Application.loadedLevelName);
				    CoreGame.SaveProfile.SaveXML("holodilnik_open_myaso", "SpriteOn", Application.loadedLevelName);					
					CoreGame.SaveProfile.SaveXML("a19_main_zapiska", Application.loadedLevelName);	
					GameObject.Find("holodilnik_open").GetComponent<SpriteRenderer>().enabled = true;
					GameObject.Find("holodilnik_open_light").GetComponent<SpriteRenderer>().enabled = true;
					GameObject.Find("holodilnik_open_myaso").GetComponent<SpriteRenderer>().enabled = true;
					GameObject.Find("a19_main_zapiska").GetComponent<SpriteRenderer>().enabled = false;
					GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = true;
                    // zApply_fenmeat's collider is only saved here. It is enabled in the scene by
                    // Z1, after the animation.
                    CoreGame.SaveProfile.SaveXML("zApply_fenmeat","Collider", Application.loadedLevelName);
                    GameObject.Find("zApply_fenmeat").GetComponent<ComplexHint>().SetActive(true, true);
                    CoreGame.SaveProfile.SaveXML("seyf", Application.loadedLevelName);	
                    // Z1 is subscribed before the coroutine starts. FullBlock, enabled above,
                    // remains on until Z1 turns it off.
                    AnimatorEdit.OnClicked += Z1;
                    StartCoroutine(AnimatorEdit.FinishAnimation(GameObject.Find("seyf").transform, "open_safe"));
				}
				else
				{
					StartCoroutine("Z2");
					gameObject.GetComponent<Collider2D>().enabled = false;
					gameObject.GetComponent<SpriteRenderer>().enabled = true;
					GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = true;
					GameObject.Find("krest").GetComponent<SpriteRenderer>().enabled = true;
					GameObject.Find("cifra2").GetComponent<SpriteRenderer>().enabled = false;
					GameObject.Find("cifra5").GetComponent<SpriteRenderer>().enabled = false;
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
    /// Z1 unsubscribes itself, then enables zApply_fenmeat and deactivates a19kp_door and seyf.
    /// Once inactive, those objects can no longer be reached through GameObject.Find.
    /// </summary>
    private void Z1()
    {
        GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = false;
        AnimatorEdit.OnClicked -= Z1;
        GameObject.Find("zApply_fenmeat").GetComponent<Collider2D>().enabled = true;

        GameObject.Find("a19kp_door").SetActive(false);
        GameObject.Find("seyf").SetActive(false);
    }


    /// <summary>
    /// Z2 is started by name from the failure branch and performs the same two second reset as the
    /// other buttons.
    /// </summary>
    private IEnumerator Z2()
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
