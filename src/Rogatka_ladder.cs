/*
 * Applying the item to the ladder zone disables zone_ladder, saves zone_10 as clickable and clears
 * the inventory slot. It then calls GlobalMap.GM.ShowLocation and plays shot on rogatka. Z1
 * disables FullBlock and enables the zone_10 collider.
 */
using UnityEngine;

public class Rogatka_ladder : Apply
{
    #region Reaction
    private void F1()
    {
        GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = true;
        GameObject.Find("zone_ladder").GetComponent<Collider2D>().enabled = false;
        CoreGame.SaveProfile.SaveXML("zone_ladder", Application.loadedLevelName);

        CoreGame.SaveProfile.SaveXML("zone_10", "Collider", Application.loadedLevelName);

		GameObject.Find(CoreGame.player.currSlot).GetComponent<PickInventory>().CleanInventory();

        // ShowLocation is called right away, before shot has played, not from Z1.
        GlobalMap.GM.ShowLocation();
        
        CoreGame.SaveProfile.SaveAnimationState("rogatka", "state_lestitca", Application.loadedLevelName);
        
        AnimatorEdit.OnClicked += Z1;
        StartCoroutine(AnimatorEdit.FinishAnimation(GameObject.Find("rogatka").transform, "shot"));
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
        // zone_10 becomes clickable only here, matching the Collider flag already saved in F1.
        GameObject.Find("zone_10").GetComponent<Collider2D>().enabled = true;
    }

    #endregion

    #region Additinal
    #endregion
}
