/*
 * Places the gold disk: it consumes the held item, turns on the "state_disk" and "a22_golddisk"
 * sprites and sets Check_grim's _golddisk flag on "zKP_door". Each change is also written to the
 * save profile so a reload rebuilds the same state.
 */
using UnityEngine;

public class Disk_place : Apply {

    void F1() {
        GameObject.Find("zApply_golddisk").GetComponent<Collider2D>().enabled = false;
        // The saved parameter and the live flag set at the end must stay in step, or a reload
        // would differ from the current session.
        CoreGame.SaveProfile.SaveParam("zKP_door", "Check_grim", "_golddisk", true, Application.loadedLevelName);
        CoreGame.SaveProfile.SaveXML("zApply_golddisk", Application.loadedLevelName);
        GameObject.Find(CoreGame.player.currSlot).GetComponent<PickInventory>().CleanInventory();
        gameObject.GetComponent<AudioSource>().Play();
        GameObject.Find("state_disk").GetComponent<SpriteRenderer>().enabled = true;
        CoreGame.SaveProfile.SaveXML("state_disk", "SpriteOn", Application.loadedLevelName);
        GameObject.Find("a22_golddisk").GetComponent<SpriteRenderer>().enabled = true;
        CoreGame.SaveProfile.SaveXML("a22_golddisk", "SpriteOn", Application.loadedLevelName);
        GameObject.Find("zKP_door").GetComponent<Check_grim>()._golddisk = true;
    }

    protected override void Start() {
        base.Start();
        // F1 runs when the base Apply class raises FirstApply.
        FirstApply += F1;
    }
}
