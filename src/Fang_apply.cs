/*
 * Sets the fang into its place. This disables the fang zone, consumes the item and plays
 * "set_klik" on "Fangplace" while FullBlock holds input. Z1 then makes "i23_invinsible" clickable.
 */
using UnityEngine;

public class Fang_apply : Apply {

    void F1() {
        GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = true;
        GameObject.Find("zApply_fang").GetComponent<Collider2D>().enabled = false;
        CoreGame.SaveProfile.SaveXML("zApply_fang", Application.loadedLevelName);
        // The i23_invinsible collider is saved as on now, though the live collider is only turned
        // on in Z1.
        CoreGame.SaveProfile.SaveXML("i23_invinsible", "Collider", Application.loadedLevelName);
        GameObject.Find(CoreGame.player.currSlot).GetComponent<PickInventory>().CleanInventory();
        CoreGame.SaveProfile.SaveAnimationState("Fangplace", "state_open", Application.loadedLevelName);
        AnimatorEdit.OnClicked += Z1;
        StartCoroutine(AnimatorEdit.FinishAnimation(GameObject.Find("Fangplace").transform, "set_klik"));
    }

    /// <summary>
    /// Registers F1 on FirstApply after the base Start has run.
    /// </summary>
    protected override void Start() {
        base.Start();
        FirstApply += F1;
        
    }
    void Z1() {
        GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = false;
        // Unhooking stops later OnClicked events from re-running this handler.
        AnimatorEdit.OnClicked -= Z1;
        GameObject.Find("i23_invinsible").GetComponent<Collider2D>().enabled = true;
    }

}
