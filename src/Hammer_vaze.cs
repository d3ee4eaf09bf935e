/*
 * Breaking the vase with the hammer runs two animations in sequence. F1 saves the broken vase and
 * the HOG zone, clears the inventory slot and plays vaza_break on vaza_kp. Z1 closes the open KP
 * view and plays vaza_break on vazamain. Z2 disables FullBlock, enables the zona_HOG collider and
 * starts hog_on on hog.
 */
using UnityEngine;

public class Hammer_vaze : Apply
{
    #region Reaction
    void F1()
    {
        GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = true;
        GameObject.Find("zApply_hammer_vaze").GetComponent<Collider2D>().enabled = false;
        CoreGame.SaveProfile.SaveXML("zone_KP_vaza", Application.loadedLevelName);
        CoreGame.SaveProfile.SaveXML("zKP_vaza", Application.loadedLevelName);
        CoreGame.SaveProfile.SaveAnimationState("vazamain", "state_razbita", Application.loadedLevelName);

        GameObject.Find("zone_KP_vaza").GetComponent<Collider2D>().enabled = false;

		GameObject.Find(CoreGame.player.currSlot).GetComponent<PickInventory>().CleanInventory();

        CoreGame.SaveProfile.SaveXML("zona_HOG", "Collider", Application.loadedLevelName);
        CoreGame.SaveProfile.SaveAnimationState("hog", "hog_on", Application.loadedLevelName);

        AnimatorEdit.OnClicked += Z1;
        StartCoroutine(AnimatorEdit.FinishAnimation(GameObject.Find("vaza_kp").transform, "vaza_break"));
    }

    #endregion

    #region Behavior
    protected override void Start()
    {
        base.Start();
        FirstApply += F1;
    }

    void Z1()
    {
        AnimatorEdit.OnClicked -= Z1;
        // The KP close runs as its own coroutine and is not awaited, so the next animation starts
        // in the same call.
        StartCoroutine(KP_action.currKP.KP_Close(GlobalConstant.currentOpenedKP, false));

        AnimatorEdit.OnClicked += Z2;
        StartCoroutine(AnimatorEdit.FinishAnimation(GameObject.Find("vazamain").transform, "vaza_break"));
    }

    void Z2()
    {
        GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = false;
        AnimatorEdit.OnClicked -= Z2;
        GameObject.Find("zona_HOG").GetComponent<Collider2D>().enabled = true;
        // hog_on matches the animation state saved for hog in F1.
        AnimatorEdit.StartAnimation(GameObject.Find("hog").transform, "hog_on");
    }
    #endregion

    #region Additinal
    #endregion
}
