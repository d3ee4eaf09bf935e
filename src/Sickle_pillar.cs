/*
 * Applying the item to the pillar disables zApply_sickle3, saves i11_grib3 as pickable and saves
 * state_grib_gotov for silver_grib, then plays cut_grib. Z1 disables FullBlock and enables the
 * i11_grib3 collider.
 */
using UnityEngine;

public class Sickle_pillar : Apply
{
    #region Reaction
    private void F1()
    {
        GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = true;
        GameObject.Find("zApply_sickle3").GetComponent<Collider2D>().enabled = false;
        CoreGame.SaveProfile.SaveXML("i11_grib3", "Collider", Application.loadedLevelName);
        CoreGame.SaveProfile.SaveXML("zApply_sickle3", Application.loadedLevelName);

        // Spike is inherited from Apply. It is invoked at most once here and then cleared, so a
        // repeated F1 call skips it.
        if (Spike != null)
        {
            Spike();
            Spike = null;
        }

        CoreGame.SaveProfile.SaveAnimationState("silver_grib", "state_grib_gotov", Application.loadedLevelName);
        
        AnimatorEdit.OnClicked += Z1;
        StartCoroutine(AnimatorEdit.FinishAnimation(GameObject.Find("silver_grib").transform, "cut_grib"));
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
        GameObject.Find("i11_grib3").GetComponent<Collider2D>().enabled = true;
    }

    #endregion

    #region Additinal
    #endregion
}
