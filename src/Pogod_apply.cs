/*
 * On the first application reported by the Apply base class, F1 consumes the held item and
 * switches off and saves this object's collider. It also saves recovery's state and plays
 * tumanishe_caput. Z1 turns FullBlock off once AnimatorEdit.OnClicked fires.
 */
using UnityEngine;

public class Pogod_apply : Apply {

  
    private void F1()
    {
        GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = true;
        this.gameObject.GetComponent<Collider2D>().enabled = false;
        CoreGame.SaveProfile.SaveXML(this.gameObject.name, Application.loadedLevelName);
        GameObject.Find(CoreGame.player.currSlot).GetComponent<PickInventory>().CleanInventory();
        CoreGame.SaveProfile.SaveAnimationState("recovery", "recovery", Application.loadedLevelName);
        AnimatorEdit.OnClicked += Z1;
        StartCoroutine(AnimatorEdit.FinishAnimation(GameObject.Find("recovery").transform, "tumanishe_caput"));
    }

    protected override void Start()
    {
        base.Start();
        this.FirstApply += F1;
    }

    void Z1()
    {
        GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = false;
        AnimatorEdit.OnClicked -= Z1;
    }
}
