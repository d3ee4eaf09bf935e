/*
 * Using the key on the box opens the table. F1 saves the colliders of i12_colba and i12_grib4 and
 * the sprites of the open box contents, clears the inventory slot and plays open_case on table. Z1
 * runs from AnimatorEdit.OnClicked; it disables FullBlock and switches on exactly the colliders
 * and sprites that F1 saved.
 */
using UnityEngine;

public class Key_box : Apply
{
    #region Reaction
    void F1()
    {
        GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = true;
        GameObject.Find("zApply_boxkey").GetComponent<Collider2D>().enabled = false;
        // Saving before the animation means the stored state already lists the items as pickable
        // while open_case is still playing.
        CoreGame.SaveProfile.SaveXML("i12_colba", "Collider", Application.loadedLevelName);
        CoreGame.SaveProfile.SaveXML("i12_grib4", "Collider", Application.loadedLevelName);
        CoreGame.SaveProfile.SaveXML("zApply_boxkey", Application.loadedLevelName);
        CoreGame.SaveProfile.SaveXML("a12_hkatylka_otkruta", "SpriteOn", Application.loadedLevelName);
        CoreGame.SaveProfile.SaveXML("a12_grib", "SpriteOn", Application.loadedLevelName);
        CoreGame.SaveProfile.SaveXML("a12_kolba", "SpriteOn", Application.loadedLevelName);

		GameObject.Find(CoreGame.player.currSlot).GetComponent<PickInventory>().CleanInventory();
        CoreGame.SaveProfile.SaveAnimationState("table", "stateopen", Application.loadedLevelName);

        AnimatorEdit.OnClicked += Z1;
        StartCoroutine(AnimatorEdit.FinishAnimation(GameObject.Find("table").transform, "open_case"));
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
        // These two colliders connect to Events_12, whose pick handlers for i12_colba and
        // i12_grib4 start Z5 and Z6.
        GameObject.Find("i12_colba").GetComponent<Collider2D>().enabled = true;
        GameObject.Find("i12_grib4").GetComponent<Collider2D>().enabled = true;

        GameObject.Find("a12_hkatylka_otkruta").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("a12_grib").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("a12_kolba").GetComponent<SpriteRenderer>().enabled = true;
    }
    #endregion

    #region Additinal
    #endregion
}
