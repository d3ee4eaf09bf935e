/*
 * On the base FirstApply event, F1 disables and saves zApply_doloto, records zApply_molotok's
 * collider and the statuya state, clears the held item and plays set_doloto with FullBlock on. Z1
 * then clears FullBlock, unhooks itself from AnimatorEdit.OnClicked and enables zApply_molotok,
 * the zone George_molotok handles next.
 */
using UnityEngine;

public class George_doloto : Apply
{
    protected override void Start()
    {
        base.Start();
        FirstApply += F1;
    }

    void F1()
    {
        GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled=true;
        GameObject.Find("zApply_doloto").GetComponent<Collider2D>().enabled=false;
        CoreGame.SaveProfile.SaveXML("zApply_doloto",Application.loadedLevelName);
        CoreGame.SaveProfile.SaveXML("zApply_molotok", "Collider", Application.loadedLevelName);
        GameObject.Find(CoreGame.player.currSlot).GetComponent<PickInventory>().CleanInventory();
        CoreGame.SaveProfile.SaveAnimationState("statuya","state_doloto", Application.loadedLevelName);
        AnimatorEdit.OnClicked += Z1;
        StartCoroutine(GameObject.Find("statuya").transform.FinishAnimation("set_doloto"));
    }

    void Z1(){
        GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled=false;
        AnimatorEdit.OnClicked -= Z1;
        GameObject.Find("zApply_molotok").GetComponent<Collider2D>().enabled=true;
    }
}
