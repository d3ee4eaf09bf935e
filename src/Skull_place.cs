/*
 * Places the skull: consumes the held item, turns on the "state_scerep" and "a22_skull" sprites
 * and sets Check_grim's _skull flag on "zKP_door". Each change is also written to the save profile
 * so a reload rebuilds the same state.
 */
using UnityEngine;

public class Skull_place : Apply {

    void F1() {
        GameObject.Find("zApply_skull").GetComponent<Collider2D>().enabled = false;
        // The saved _skull parameter must match the live flag set at the end of F1.
        CoreGame.SaveProfile.SaveParam("zKP_door", "Check_grim", "_skull", true, Application.loadedLevelName);
        CoreGame.SaveProfile.SaveXML("zApply_skull", Application.loadedLevelName);
        GameObject.Find(CoreGame.player.currSlot).GetComponent<PickInventory>().CleanInventory();
        // The place sound plays from this object's own AudioSource.
        gameObject.GetComponent<AudioSource>().Play();
        GameObject.Find("state_scerep").GetComponent<SpriteRenderer>().enabled = true;
        CoreGame.SaveProfile.SaveXML("state_scerep", "SpriteOn", Application.loadedLevelName);
        GameObject.Find("a22_skull").GetComponent<SpriteRenderer>().enabled = true;
        CoreGame.SaveProfile.SaveXML("a22_skull", "SpriteOn", Application.loadedLevelName);
        GameObject.Find("zKP_door").GetComponent<Check_grim>()._skull = true;
    }

    protected override void Start() {
        base.Start();
        FirstApply += F1;
    }
}
