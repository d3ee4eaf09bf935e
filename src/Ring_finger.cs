/*
 * Applying the item here runs a two-animation chain held by FullBlock: Z1 retires the
 * crazy-machine zones, saves zone_HOG and the hog animations, empties the slot and plays et_cotco
 * on Ringfinger. Each OnClicked step hands over to the next: Z2 swaps itself for Z3, closes the
 * open KP view and plays vivalilsya_hog, and Z3 lifts the block, enables zone_HOG and starts
 * hog_on.
 */
using UnityEngine;

public class Ring_finger : Apply {


    // Use this for initialization
    protected override void Start()
    {
        base.Start();

        FirstApply += Z1;
    }

    void Z1()
    {
        GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = true;
        GameObject.Find("zApply_telecring").GetComponent<Collider2D>().enabled = false;
        GameObject.Find("zone_KP_crazymachine").GetComponent<Collider2D>().enabled = false;

        CoreGame.SaveProfile.SaveXML("zone_KP_crazymachine", Application.loadedLevelName);

        CoreGame.SaveProfile.SaveXML("zKP_crazy", Application.loadedLevelName);

        CoreGame.SaveProfile.SaveXML("zone_HOG", "Collider", Application.loadedLevelName);

        CoreGame.SaveProfile.SaveAnimationState("hog", "hog_on", Application.loadedLevelName);
        CoreGame.SaveProfile.SaveAnimationState("OpenHOG", "state_hog", Application.loadedLevelName);


        GameObject.Find(CoreGame.player.currSlot).GetComponent<PickInventory>().CleanInventory();

        AnimatorEdit.OnClicked += Z2;
      StartCoroutine(  AnimatorEdit.FinishAnimation(GameObject.Find("Ringfinger").transform, "et_cotco")
        );
    }

    void Z2()
    {
        // Unsubscribe before subscribing Z3, so the next OnClicked reaches only Z3 rather than
        // calling Z2 again.
        AnimatorEdit.OnClicked -= Z2;
        AnimatorEdit.OnClicked += Z3;
     StartCoroutine(   KP_action.currKP.KP_Close(GlobalConstant.currentOpenedKP, true));
        StartCoroutine(  AnimatorEdit.FinishAnimation(GameObject.Find("OpenHOG").transform, "vivalilsya_hog"));
    }

    void Z3()
    {
        GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = false;
        AnimatorEdit.OnClicked -= Z3;
        GameObject.Find("zone_HOG").GetComponent<Collider2D>().enabled = true;
        AnimatorEdit.StartAnimation(GameObject.Find("hog").transform, "hog_on");
        // СВЕЧЕНИЕ НА ХОГ
    }

}
