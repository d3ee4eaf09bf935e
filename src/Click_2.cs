/*
 * The first code button: a left click with an empty hand presses it once, lighting its own sprite
 * and cifra2 and playing its sound. With an item held, the click goes to GoHome on the current
 * slot's PickInventory instead.
 */
using UnityEngine;

public class Click_2 : MonoBehaviour
{
    private void OnMouseDown()
    {
        if (Input.GetMouseButtonDown(0))
        {
            if (CoreGame.player.itemInHand == string.Empty)
            {
                gameObject.GetComponent<Collider2D>().enabled = false;
                gameObject.GetComponent<SpriteRenderer>().enabled = true;
                GameObject.Find("cifra2").GetComponent<SpriteRenderer>().enabled = true;
                gameObject.GetComponent<AudioSource>().Play();
            }
            else
            {
                StartCoroutine(GameObject.Find(CoreGame.player.currSlot).GetComponent<PickInventory>().GoHome());
            }
        }
    }
}
