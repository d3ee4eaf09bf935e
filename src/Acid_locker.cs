/*
 * Applies the acid item at the chain. Start hooks F1 to the Apply base's FirstApply event after
 * base.Start(). F1 turns off the acid zone, writes the new scene state to the save profile, clears
 * the used inventory slot and plays kislota_na_cep on Acidchain. FullBlock's collider stays
 * enabled from F1 until Z1 runs.
 */
using UnityEngine;

public class Acid_locker : Apply
{
    private void F1()
    {
        GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = true;
        GameObject.Find("zApply_acid").GetComponent<Collider2D>().enabled = false;
        CoreGame.SaveProfile.SaveXML("zApply_acid", Application.loadedLevelName);	
		CoreGame.SaveProfile.SaveXML("zClick_locker", "Collider", Application.loadedLevelName);
		CoreGame.SaveProfile.SaveXML("a19_tymba_close", "SpriteOn", Application.loadedLevelName);
        GameObject.Find(CoreGame.player.currSlot).GetComponent<PickInventory>().CleanInventory();
        CoreGame.SaveProfile.SaveAnimationState("Acidchain", "state_cepi_net", Application.loadedLevelName);
        // Z1 is subscribed before the animation coroutine starts, and Z1 removes itself, so a
        // later OnClicked does not run it again.
        AnimatorEdit.OnClicked += Z1;
        StartCoroutine(AnimatorEdit.FinishAnimation(GameObject.Find("Acidchain").transform, "kislota_na_cep"));
    }

    protected override void Start()
    {
        base.Start();
        FirstApply += F1;
    }

    /// <summary>
    /// Z1 enables zClick_locker and a19_tymba_close, matching the two entries F1 saved for them.
    /// </summary>
    private void Z1()
    {
        GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = false;
        AnimatorEdit.OnClicked -= Z1;
        GameObject.Find("zClick_locker").GetComponent<Collider2D>().enabled = true;
        GameObject.Find("a19_tymba_close").GetComponent<SpriteRenderer>().enabled = true;
    }
}
