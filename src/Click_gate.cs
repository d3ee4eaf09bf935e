/*
 * Opens the gate on an empty-handed click. It disables and saves the zCkick_gate zone and records
 * several states: the zApply_podsvec collider, the recovery20 animation state and the
 * vorota1/vorota2 sprite swap. It then plays open_vorota while FullBlock is enabled. Z1, attached
 * to AnimatorEdit.OnClicked, later turns FullBlock off, detaches itself and enables
 * zApply_podsvec. A click with an item in hand only returns that item to its slot.
 */
using UnityEngine;

public class Click_gate : MonoBehaviour
{
    void OnMouseDown()
    {
        if(Input.GetMouseButtonDown(0)){
            if(CoreGame.player.itemInHand==string.Empty){
                GameObject.Find("zCkick_gate").GetComponent<Collider2D>().enabled=false;
                // Meat_dogs re-enables this zone under the same zCkick_gate name and saves it with
                // the Collider tag, so the spelling must match the scene object in both places.
                CoreGame.SaveProfile.SaveXML("zCkick_gate",Application.loadedLevelName);
                CoreGame.SaveProfile.SaveXML("zApply_podsvec", "Collider", Application.loadedLevelName);
                CoreGame.SaveProfile.SaveAnimationState("recovery20","state_vorota_open_night", Application.loadedLevelName);

                CoreGame.SaveProfile.SaveXML("vorota1","SpriteOn",Application.loadedLevelName);
                CoreGame.SaveProfile.SaveXML("vorota2",Application.loadedLevelName);
                GameObject.Find("vorota1").GetComponent<SpriteRenderer>().enabled=true;
                GameObject.Find("vorota2").GetComponent<SpriteRenderer>().enabled=false;
                GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled=true;
                AnimatorEdit.OnClicked += Z1;
                StartCoroutine(GameObject.Find("recovery20").transform.FinishAnimation("open_vorota"));
            }
            else
                StartCoroutine(GameObject.Find(CoreGame.player.currSlot).GetComponent<PickInventory>().GoHome());
        }
    }

    void Z1(){
        GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled=false;
        AnimatorEdit.OnClicked -= Z1;
        GameObject.Find("zApply_podsvec").GetComponent<Collider2D>().enabled=true;
    }
}
