using UnityEngine;

/// <summary>
/// Plants the seeds: Start hooks F1 to FirstApply after base.Start(). F1 turns off zApply_semena,
/// saves the state, clears the used slot and plays set_semena on diven_gprsok. Z1 makes i18_loza
/// clickable once OnClicked fires.
/// </summary>
public class Semena_place : Apply
{
    private void F1()
    {
        GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = true;
        GameObject.Find("zApply_semena").GetComponent<Collider2D>().enabled = false;
        CoreGame.SaveProfile.SaveXML("zApply_semena", Application.loadedLevelName);	
		CoreGame.SaveProfile.SaveXML("i18_loza", "Collider", Application.loadedLevelName);
        GameObject.Find(CoreGame.player.currSlot).GetComponent<PickInventory>().CleanInventory();
        // The animation state is saved before the animation plays.
        CoreGame.SaveProfile.SaveAnimationState("diven_gprsok", "state_loza", Application.loadedLevelName);
        AnimatorEdit.OnClicked += Z1;
        StartCoroutine(AnimatorEdit.FinishAnimation(GameObject.Find("diven_gprsok").transform, "set_semena"));

    }

    protected override void Start()
    {
        base.Start();
        FirstApply += F1;
    }

    /// <summary>
    /// Z1 releases FullBlock, unsubscribes itself and enables i18_loza.
    /// </summary>
    private void Z1()
    {
        GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = false;
        AnimatorEdit.OnClicked -= Z1;
        GameObject.Find("i18_loza").GetComponent<Collider2D>().enabled = true;
    }
}
