/*
 * Applying the item disables this object's collider and runs the GoHome coroutine of the current
 * slot's PickInventory. It plays fenix_fire on recovery and also starts the fenix_12, rogatka and
 * vazamain animations. The three animation states are saved first. Only the recovery animation has
 * a follow-up, Z1, which disables FullBlock.
 */
using UnityEngine;

public class Fenix_main_12 : Apply
{
    #region Reaction
    private void F1()
    {
        gameObject.GetComponent<Collider2D>().enabled = false;
        CoreGame.SaveProfile.SaveXML(gameObject.name, Application.loadedLevelName);
        StartCoroutine(GameObject.Find(CoreGame.player.currSlot).GetComponent<PickInventory>().GoHome());

        GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = true;
        CoreGame.SaveProfile.SaveAnimationState("recovery", "recovery_light", Application.loadedLevelName);
        CoreGame.SaveProfile.SaveAnimationState("rogatka", "state_leatnitca1", Application.loadedLevelName);
        CoreGame.SaveProfile.SaveAnimationState("vazamain", "state_vaza", Application.loadedLevelName);
        AnimatorEdit.OnClicked += Z1;
        StartCoroutine(AnimatorEdit.FinishAnimation(GameObject.Find("recovery").transform, "fenix_fire"));

        // When vol_2 is below 0.1, for example 0.05, the warehouse AudioSource is disabled.
        if (MenuOptions.MO.vol_2 < 0.1f)
            GameObject.Find("12_warehouse_state_lok_temnaya").GetComponent<AudioSource>().enabled = false;

        GameObject.Find("fenix_121").GetComponent<PlayClip>().Play();
        // StartAnimation is called with no coroutine or handler, so nothing waits on these three
        // animations.
        AnimatorEdit.StartAnimation( GameObject.Find("fenix_12").transform, "stateplay" );

        AnimatorEdit.StartAnimation(GameObject.Find("rogatka").transform, "lestnitca_zasvet");
        AnimatorEdit.StartAnimation(GameObject.Find("vazamain").transform, "vaza_zasvet");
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
        GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = false;
        AnimatorEdit.OnClicked -= Z1;
    }

    #endregion

    #region Additinal
    #endregion
}
