/*
 * On the base FirstApply event, F1 disables zApply_molotok, saves zone_KP_statue and zKP_statue,
 * and stores ico_golddisk through SaveInventory. It then clears the held item and plays molotok on
 * statuya with FullBlock on. Z1 clears FullBlock, detaches from AnimatorEdit.OnClicked and calls
 * OnMouseDown on i20_golddisk's PickItem and LastPick components, so the disk is taken by code
 * rather than by a player click.
 */
using UnityEngine;

public class George_molotok : Apply
{
    protected override void Start()
    {
        base.Start();
        FirstApply += F1;
    }

    void F1()
    {
        GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled=true;
        GameObject.Find("zApply_molotok").GetComponent<Collider2D>().enabled=false;
        CoreGame.SaveProfile.SaveXML("zone_KP_statue",Application.loadedLevelName);
        CoreGame.SaveProfile.SaveXML("zKP_statue",Application.loadedLevelName);
        CoreGame.SaveProfile.SaveInventory("ico_golddisk",1,1);
        GameObject.Find(CoreGame.player.currSlot).GetComponent<PickInventory>().CleanInventory();
        AnimatorEdit.OnClicked += Z1;
        StartCoroutine(GameObject.Find("statuya").transform.FinishAnimation("molotok"));
    }

    void Z1(){
        GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled=false;
        AnimatorEdit.OnClicked -= Z1;
        GameObject.Find("i20_golddisk").GetComponent<PickItem>().OnMouseDown();
        GameObject.Find("i20_golddisk").GetComponent<LastPick>().OnMouseDown();
    }
}
