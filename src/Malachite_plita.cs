/*
 * Places the malachite on the slab. F1 consumes the item, turns on FullBlock and plays
 * "set_malaxit" on "malahit". Once AnimatorEdit raises OnClicked, Z1 releases FullBlock and sets
 * Check_plita's _malch flag.
 */
using UnityEngine;

public class Malachite_plita : Apply {

    void F1() {
        gameObject.GetComponent<Collider2D>().enabled = false;
        // The slot's collider is saved as off, so it cannot be used again after a reload.
        CoreGame.SaveProfile.SaveXML(gameObject.name, "ColliderOff", Application.loadedLevelName);
        GameObject.Find(CoreGame.player.currSlot).GetComponent<PickInventory>().CleanInventory();
        GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = true;
        // The saved flag is written now; the live _malch flag waits for Z1.
        CoreGame.SaveProfile.SaveParam("zKP_plita_close", "Check_plita", "_malch", true, Application.loadedLevelName);
        CoreGame.SaveProfile.SaveAnimationState("malahit", "state_malaxit", Application.loadedLevelName);
        AnimatorEdit.OnClicked += Z1;
        StartCoroutine(AnimatorEdit.FinishAnimation(GameObject.Find("malahit").transform, "set_malaxit"));
    }

    protected override void Start() {
        base.Start();
        FirstApply += F1;
    }
    void Z1() {
        GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = false;
        AnimatorEdit.OnClicked -= Z1;
        GameObject.Find("zKP_plita_close").GetComponent<Check_plita>()._malch = true;
    }

}
