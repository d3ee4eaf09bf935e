/*
 * F1 runs on the base FirstApply event. It disables and saves zApply_mask, records i20_werwolf's
 * collider, and shows maska and saves it as SpriteOn. It then clears the held item, saves biust as
 * state_open and plays setmask with FullBlock on. Z1, hooked to AnimatorEdit.OnClicked, turns
 * FullBlock off, unhooks itself and enables i20_werwolf, whose pickup Events_20 handles.
 */
using UnityEngine;

public class Mask_place : Apply
{
    protected override void Start()
    {
        base.Start();
        FirstApply += F1;
    }

    void F1()
    {
        GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled=true;
        GameObject.Find("zApply_mask").GetComponent<Collider2D>().enabled=false;
        CoreGame.SaveProfile.SaveXML("zApply_mask",Application.loadedLevelName);
        CoreGame.SaveProfile.SaveXML("i20_werwolf", "Collider", Application.loadedLevelName);
        GameObject.Find("maska").GetComponent<SpriteRenderer>().enabled=true;
        CoreGame.SaveProfile.SaveXML("maska", "SpriteOn", Application.loadedLevelName);
        GameObject.Find(CoreGame.player.currSlot).GetComponent<PickInventory>().CleanInventory();
        CoreGame.SaveProfile.SaveAnimationState("biust","state_open", Application.loadedLevelName);
        AnimatorEdit.OnClicked += Z1;
        StartCoroutine(GameObject.Find("biust").transform.FinishAnimation("setmask"));
    }

    void Z1(){
        GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled=false;
        AnimatorEdit.OnClicked -= Z1;
        GameObject.Find("i20_werwolf").GetComponent<Collider2D>().enabled=true;
    }
}
