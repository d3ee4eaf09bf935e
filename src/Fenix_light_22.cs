/*
 * Lights the recovery fire. F1 sends the used item back to its slot and retags "zone_KP_wall" as
 * "HiddenObject", which makes it the target for the loupe search in Events_22. It then plays
 * "fenix_fire_tolight" under FullBlock and a clip on "fenix221".
 */
using UnityEngine;

public class Fenix_light_22 : Apply {

    void F1() {
        gameObject.GetComponent<Collider2D>().enabled = false;
        CoreGame.SaveProfile.SaveXML(gameObject.name, Application.loadedLevelName);
        // GoHome is used instead of CleanInventory, so the item is returned, not consumed.
        StartCoroutine(GameObject.Find(CoreGame.player.currSlot).GetComponent<PickInventory>().GoHome());

        GameObject.Find("zone_KP_wall").tag = "HiddenObject";
        // The tag change is saved so the wall keeps the tag after a reload.
        CoreGame.SaveProfile.SaveTag("zone_KP_wall", "HiddenObject", Application.loadedLevelName);

        GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = true;
        CoreGame.SaveProfile.SaveAnimationState("recovery", "recovery_light", Application.loadedLevelName);
        AnimatorEdit.OnClicked += Z1;
        StartCoroutine(AnimatorEdit.FinishAnimation(GameObject.Find("recovery").transform, "fenix_fire_tolight"));
        GameObject.Find("fenix221").GetComponent<PlayClip>().Play();
    }

    protected override void Start() {
        base.Start();
        FirstApply += F1;
    }
    /// <summary>
    /// Only releases FullBlock and unhooks itself; nothing else waits on this animation.
    /// </summary>
    void Z1() {
        GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = false;
        AnimatorEdit.OnClicked -= Z1;
    }
}
