/*
 * Applying the coin runs a chain of two animations. F1 saves the outcome, clears the inventory
 * slot and plays set_coin on moneta_clip. Z1 then plays move_makak on Ape together with the Ape1
 * clip. Z2 disables FullBlock, enables the i13_kotelnose collider and replaces a13_obezyana1 with
 * a13_obezyana2. Each step removes its own handler from AnimatorEdit.OnClicked before adding the
 * next, so only one of them is subscribed at a time.
 */
using UnityEngine;

public class Coin_ape : Apply
{
    #region Reaction
    void F1()
    {
        GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = true;
        GameObject.Find("zApply_coin").GetComponent<Collider2D>().enabled = false;
        CoreGame.SaveProfile.SaveXML("zApply_coin", Application.loadedLevelName);
        CoreGame.SaveProfile.SaveXML("i13_kotelnose", "Collider", Application.loadedLevelName);
        CoreGame.SaveProfile.SaveXML("a13_obezyana1", Application.loadedLevelName);
        CoreGame.SaveProfile.SaveXML("a13_obezyana2", "SpriteOn", Application.loadedLevelName);

		GameObject.Find(CoreGame.player.currSlot).GetComponent<PickInventory>().CleanInventory();
        CoreGame.SaveProfile.SaveAnimationState("Ape", "state_last_kadr", Application.loadedLevelName);

        AnimatorEdit.OnClicked += Z1;
        StartCoroutine(AnimatorEdit.FinishAnimation(GameObject.Find("moneta_clip").transform, "set_coin"));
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

        AnimatorEdit.OnClicked += Z2;
        StartCoroutine(AnimatorEdit.FinishAnimation(GameObject.Find("Ape").transform, "move_makak"));
        GameObject.Find("Ape1").GetComponent<PlayClip>().Play();
    }

    void Z2()
    {
        GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = false;
        AnimatorEdit.OnClicked -= Z2;
        GameObject.Find("i13_kotelnose").GetComponent<Collider2D>().enabled = true;
        GameObject.Find("a13_obezyana2").GetComponent<SpriteRenderer>().enabled = true;
        // SetActive(false) hides a13_obezyana1 entirely, matching the two-argument save written
        // for it in F1.
        GameObject.Find("a13_obezyana1").SetActive(false);
    }
    #endregion

    #region Additinal
    #endregion
}
