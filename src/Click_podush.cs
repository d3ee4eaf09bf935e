/*
 * Handles a left click on this object. With nothing in hand, it blocks input, writes the end state
 * to the save profile, and plays a sofa animation. When AnimatorEdit raises OnClicked, Z1 unblocks
 * input and reveals the revolver pickup and the podywka sprite. With an item in hand, the item is
 * sent back to its inventory slot.
 */
using UnityEngine;

public class Click_podush : MonoBehaviour {

    void OnMouseDown()
    {
        if (Input.GetMouseButtonDown(0))
        {
            if (CoreGame.player.itemInHand == string.Empty)
            {
                GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = true;
                // Z1 is subscribed before the animation starts, so it is already in place when
                // OnClicked is raised.
                AnimatorEdit.OnClicked += Z1;
                GetComponent<Collider2D>().enabled = false;
                // The saves are written before the animation plays, so the saved profile already
                // holds the end result.
                CoreGame.SaveProfile.SaveXML(gameObject.name, Application.loadedLevelName);
                CoreGame.SaveProfile.SaveXML("i37_revolver", "Collider", Application.loadedLevelName);
                CoreGame.SaveProfile.SaveXML("podywka", "SpriteOn", Application.loadedLevelName);
                CoreGame.SaveProfile.SaveAnimationState("Divan", "state_valera", Application.loadedLevelName);
                StartCoroutine(AnimatorEdit.FinishAnimation(GameObject.Find("Divan").transform, "podusku_vstoronu"));
            }
            else
            {
                StartCoroutine(GameObject.Find(CoreGame.player.currSlot).GetComponent<PickInventory>().GoHome());
            }
        }
    }
    void Z1()
    {
        GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = false;
        // Z1 unsubscribes itself so that later OnClicked raises do not run it again.
        AnimatorEdit.OnClicked -= Z1;
        GameObject.Find("i37_revolver").GetComponent<Collider2D>().enabled = true;
        GameObject.Find("podywka").GetComponent<SpriteRenderer>().enabled = true;
    }
}
