/*
 * F1 is subscribed to FirstApply in Start; it saves the new state of several scene objects, clears
 * the current inventory slot and plays an animation on ciganka. Z1 is registered on
 * AnimatorEdit.OnClicked and removes itself when it runs. It then calls Dialog.OnMouseDown and
 * EventPick.OnMouseDown on zona_dialog3 directly.
 */
using UnityEngine;
using static CoreGame;

public class Amulet_bog:Apply
{
    void F1()
    {
        GameObject.Find("FullBlock").GetComponent<UnityEngine.Collider2D>().enabled = true;
        GameObject.Find("zona_bog3").GetComponent<UnityEngine.Collider2D>().enabled = false;
        SaveProfile.SaveXML("zona_bog3", UnityEngine.Application.loadedLevelName);
        SaveProfile.SaveXML("zona_dialog3", UnityEngine.Application.loadedLevelName);
        SaveProfile.SaveXML("i14_bognoj", "Collider", UnityEngine.Application.loadedLevelName);
        GameObject.Find(CoreGame.player.currSlot).GetComponent<PickInventory>().CleanInventory();
        SaveProfile.SaveAnimationState("ciganka", "dayot_nojik", UnityEngine.Application.loadedLevelName);
        // Z1 is registered before the animation coroutine starts and unsubscribes itself, so it
        // runs once per F1.
        AnimatorEdit.OnClicked += Z1;
        StartCoroutine(AnimatorEdit.FinishAnimation(UnityEngine.GameObject.Find("ciganka").transform, "dayot_kulon"));
    }

    protected override void Start()
    {
        base.Start();
        FirstApply += F1;
    }

    void Z1()
    {
        GameObject.Find("FullBlock").GetComponent<UnityEngine.Collider2D>().enabled = false;
        AnimatorEdit.OnClicked -= Z1;
        GameObject.Find("zona_dialog3").GetComponent<Dialog>().OnMouseDown();
        GameObject.Find("zona_dialog3").GetComponent<EventPick>().OnMouseDown();
    }
}
