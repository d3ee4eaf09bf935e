/*
 * Places the emerald on the slab. F1 consumes the item, turns on FullBlock and plays "set_izumrud"
 * on "izumrud". Once AnimatorEdit raises OnClicked, Z1 releases FullBlock and sets Check_plita's
 * _emer flag.
 */
using UnityEngine;

public class Emerald_plita : Apply {

    void F1() {
        gameObject.GetComponent<Collider2D>().enabled = false;
        // This object's collider is saved as off, so the slot stays filled after a reload.
        CoreGame.SaveProfile.SaveXML(gameObject.name, "ColliderOff", Application.loadedLevelName);
        GameObject.Find(CoreGame.player.currSlot).GetComponent<PickInventory>().CleanInventory();
        GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = true;
        // The _emer flag is saved right away, but the live flag is set only in Z1 after the
        // animation.
        CoreGame.SaveProfile.SaveParam("zKP_plita_close", "Check_plita", "_emer", true, Application.loadedLevelName);
        CoreGame.SaveProfile.SaveAnimationState("izumrud", "state_izumrud", Application.loadedLevelName);
        // Z1 is hooked before the animation coroutine starts, so the handler is in place when
        // AnimatorEdit raises OnClicked.
        AnimatorEdit.OnClicked += Z1;
        StartCoroutine(AnimatorEdit.FinishAnimation(GameObject.Find("izumrud").transform, "set_izumrud"));
    }

    protected override void Start() {
        base.Start();
        FirstApply += F1;
    }
    void Z1() {
        GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = false;
        AnimatorEdit.OnClicked -= Z1;
        GameObject.Find("zKP_plita_close").GetComponent<Check_plita>()._emer = true;
    }

}
