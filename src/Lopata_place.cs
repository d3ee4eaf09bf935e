/*
 * Once the item is applied, FullBlock goes on, zApply_lopata is retired, the slot is emptied and
 * kopok plays on diven_gprsok; Z2, reached through AnimatorEdit.OnClicked, lifts the block and
 * unsubscribes.
 */
using UnityEngine;

public class Lopata_place : Apply
{

    // Use this for initialization
    protected override void Start()
    {
        base.Start();

        FirstApply += Z1;
    }

    void Z1()
    {
        GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = true;

        GameObject.Find("zApply_lopata").GetComponent<Collider2D>().enabled = false;
        CoreGame.SaveProfile.SaveXML("zApply_lopata", Application.loadedLevelName);
        CoreGame.SaveProfile.SaveXML("i18_strangekey3", "Collider", Application.loadedLevelName);

        GameObject.Find(CoreGame.player.currSlot).GetComponent<PickInventory>().CleanInventory();
        CoreGame.SaveProfile.SaveAnimationState("diven_gprsok", "state_key_kopok", Application.loadedLevelName);
        AnimatorEdit.OnClicked += Z2;
       StartCoroutine( AnimatorEdit.FinishAnimation(GameObject.Find("diven_gprsok").transform, "kopok"));
    }

    void Z2()
    {
        GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = false;
        AnimatorEdit.OnClicked -= Z2;
        // Makes i18_strangekey3 pickable; picking it starts Events_18's Z5.
        GameObject.Find("i18_strangekey3").GetComponent<Collider2D>().enabled = true;
    }
}
