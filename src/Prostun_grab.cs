/*
 * An empty-hand click disables and saves zone_KP_bath, then plays vinsent_polez on vanna and
 * vanna1's clip; Z1, on AnimatorEdit.OnClicked, releases FullBlock and calls the three click
 * handlers of i01_prostun_bath1. Holding any item only sends it back to its slot.
 */
using UnityEngine;

public class Prostun_grab : MonoBehaviour
{
    void OnMouseDown()
    {
        if (!Input.GetMouseButtonDown(0)) return;

        if (CoreGame.player.itemInHand == string.Empty)
        {
            GameObject.Find("zone_KP_bath").GetComponent<Collider2D>().enabled = false;
            CoreGame.SaveProfile.SaveXML("zone_KP_bath", Application.loadedLevelName);
            CoreGame.SaveProfile.SaveXML("zKP_bath", Application.loadedLevelName);
            GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = true;
            AnimatorEdit.OnClicked += Z1;
            StartCoroutine(AnimatorEdit.FinishAnimation(GameObject.Find("vanna").transform, "vinsent_polez"));
            GameObject.Find("vanna1").GetComponent<PlayClip>().Play();
        }
        else StartCoroutine(GameObject.Find(CoreGame.player.currSlot).GetComponent<PickInventory>().GoHome());
    }
    void Z1()
    {
        GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = false;
        AnimatorEdit.OnClicked -= Z1;
        // HintCollectItem, PickItem and LastPick are invoked directly, in this order, as a click
        // on i01_prostun_bath1 would.
        GameObject.Find("i01_prostun_bath1").GetComponent<HintCollectItem>().OnMouseDown();
        GameObject.Find("i01_prostun_bath1").GetComponent<PickItem>().OnMouseDown();
        GameObject.Find("i01_prostun_bath1").GetComponent<LastPick>().OnMouseDown();
    }
}
