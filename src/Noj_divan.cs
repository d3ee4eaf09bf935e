/*
 * After the item is applied, blocks input with FullBlock, retires zApply_bog_noj, empties the
 * current slot and plays cut_divan on diven_gprsok; Z2, hooked to AnimatorEdit.OnClicked, removes
 * the block and itself.
 */
using UnityEngine;

public class Noj_divan : Apply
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
        GameObject.Find("zApply_bog_noj").GetComponent<Collider2D>().enabled = false;
        CoreGame.SaveProfile.SaveXML("zApply_bog_noj", Application.loadedLevelName);
        CoreGame.SaveProfile.SaveXML("i18_sword", "Collider", Application.loadedLevelName);

        GameObject.Find(CoreGame.player.currSlot).GetComponent<PickInventory>().CleanInventory();
        CoreGame.SaveProfile.SaveAnimationState("diven_gprsok", "state_dira", Application.loadedLevelName);

        // Subscribe before starting the animation so the handler is ready when it reports.
        AnimatorEdit.OnClicked += Z2;
      StartCoroutine(  AnimatorEdit.FinishAnimation(GameObject.Find("diven_gprsok").transform, "cut_divan"));
    }
    

    void Z2()
    {
        GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = false;
        AnimatorEdit.OnClicked -= Z2;
        // Now i18_sword can be picked, which starts Events_18's Z7 and hides divan_mech.
        GameObject.Find("i18_sword").GetComponent<Collider2D>().enabled = true;
    }

}
