/*
 * Sprays the door. F1 disables its own collider, starts "spray_not_click" on "mdoor" and plays
 * "psak_psak" on "Doorvis" under FullBlock. Z1 then enables the "zApply_invinc_click" collider.
 */
using UnityEngine;

public class Invinc_apply : Apply {

    void F1() {
        GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = true;
        GetComponent<Collider2D>().enabled = false;
        // The saved name is hard-coded, so it must match this object's name to restore correctly.
        CoreGame.SaveProfile.SaveXML("zApply_invinc", Application.loadedLevelName);
        // The next step's collider is saved as on before the animation ends.
        CoreGame.SaveProfile.SaveXML("zApply_invinc_click", "Collider", Application.loadedLevelName);
        CoreGame.SaveProfile.SaveAnimationState("mdoor", "state_door_open", Application.loadedLevelName);
        // This animation is only started here; OnClicked is tied to the Doorvis animation below.
        AnimatorEdit.StartAnimation(GameObject.Find("mdoor").transform, "spray_not_click");
        GameObject.Find(CoreGame.player.currSlot).GetComponent<PickInventory>().CleanInventory();
        AnimatorEdit.OnClicked += Z1;
        StartCoroutine(AnimatorEdit.FinishAnimation(GameObject.Find("Doorvis").transform,"psak_psak"));
    }

    protected override void Start() {
        base.Start();
        FirstApply += F1;
    }
    void Z1() {
        GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = false;
        AnimatorEdit.OnClicked -= Z1;
        // The next click target becomes live only after the spray animation.
        GameObject.Find("zApply_invinc_click").GetComponent<Collider2D>().enabled = true;
    }
}
