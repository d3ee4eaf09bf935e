/*
 * Apply subclass run on the first application of the item. F1 blocks input, saves the opened-box
 * state, clears the held inventory slot and plays the set_rog animation. When OnClicked is raised,
 * Z1 unblocks input, enables the keyring pickup and swaps the closed-box sprite for the open one.
 */
using UnityEngine;

public class RogaPlace : Apply {
    void F1()
    {
        GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = true;
        GetComponent<Collider2D>().enabled = false;
        CoreGame.SaveProfile.SaveXML(gameObject.name, Application.loadedLevelName);
        CoreGame.SaveProfile.SaveXML("wkatylka_close", Application.loadedLevelName);
        CoreGame.SaveProfile.SaveXML("wkatylka_open", "SpriteOn", Application.loadedLevelName);
        GameObject.Find(CoreGame.player.currSlot).GetComponent<PickInventory>().CleanInventory();
        CoreGame.SaveProfile.SaveAnimationState("Shkatulka", "state_open", Application.loadedLevelName);
        AnimatorEdit.OnClicked += Z1;
        StartCoroutine(AnimatorEdit.FinishAnimation(GameObject.Find("Shkatulka").transform, "set_rog"));
        // This save is written during F1, so the keyring's collider state is recorded before the
        // animation ends.
        CoreGame.SaveProfile.SaveXML("i37_keyring", "Collider", Application.loadedLevelName);
    }
    protected override void Start()
    {
        // base.Start runs first, and F1 is then attached to FirstApply.
        base.Start();
        FirstApply += F1;
    }
    void Z1()
    {
        GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = false;
        AnimatorEdit.OnClicked -= Z1;
        GameObject.Find("i37_keyring").GetComponent<Collider2D>().enabled = true;
        GameObject.Find("wkatylka_close").GetComponent<SpriteRenderer>().enabled = false;
        GameObject.Find("wkatylka_open").GetComponent<SpriteRenderer>().enabled = true;
    }
}
