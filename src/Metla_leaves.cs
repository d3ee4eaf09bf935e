/*
 * Applying the item disables the zApply_metla_leaves collider, saves state_claer for lisiya,
 * clears the inventory slot and plays listiya_clear. Z1 then disables FullBlock.
 */
using UnityEngine;

public class Metla_leaves : Apply
{
    // ЛИСТЬЯ

    #region Reaction
    private void F1()
    {
        GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = true;
        GameObject.Find("zApply_metla_leaves").GetComponent<Collider2D>().enabled = false;
        CoreGame.SaveProfile.SaveXML("zApply_metla_leaves", Application.loadedLevelName);
        CoreGame.SaveProfile.SaveAnimationState("lisiya", "state_claer", Application.loadedLevelName);
		// The slot is emptied at once, before the animation, rather than in Z1.
		GameObject.Find(CoreGame.player.currSlot).GetComponent<PickInventory>().CleanInventory();
        AnimatorEdit.OnClicked += Z1;
        StartCoroutine(AnimatorEdit.FinishAnimation(GameObject.Find("lisiya").transform, "listiya_clear"));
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
        // Removing the handler keeps Z1 from running on later OnClicked raises.
        AnimatorEdit.OnClicked -= Z1;
    }

    #endregion

    #region Additinal
    #endregion
}
