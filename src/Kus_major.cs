/*
 * After the item is applied here (FirstApply), blocks the scene with FullBlock, retires this zone,
 * empties the current inventory slot and plays kut_key on KusMayor; Z2 runs when
 * AnimatorEdit.OnClicked fires, lifts the block, removes itself and lets i18_stkey2 be clicked.
 */
using UnityEngine;

public class Kus_major : Apply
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
        GameObject.Find("zApply_kus_mayor").GetComponent<Collider2D>().enabled = false;
        // Save entries go in before the animation, so the end state is recorded even if it doesn't
        // finish.
        CoreGame.SaveProfile.SaveXML("zApply_kus_mayor", Application.loadedLevelName);
        CoreGame.SaveProfile.SaveXML("i18_stkey2", "Collider", Application.loadedLevelName);

        GameObject.Find(CoreGame.player.currSlot).GetComponent<PickInventory>().CleanInventory();

        CoreGame.SaveProfile.SaveAnimationState("KusMayor", "state_emptykey", Application.loadedLevelName);
        AnimatorEdit.OnClicked += Z2;
       StartCoroutine( AnimatorEdit.FinishAnimation(GameObject.Find("KusMayor").transform, "kut_key"));
    }

    void Z2()
    {
        GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = false;
        AnimatorEdit.OnClicked -= Z2;

        GameObject.Find("i18_stkey2").GetComponent<Collider2D>().enabled = true;
    }

   
}
