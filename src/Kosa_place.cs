/*
 * Places the scythe: consumes the held item, turns on the "state_kosa" and "a22_kosa" sprites and
 * sets Check_grim's _kosa flag on "zKP_door". Each change is also written to the save profile so a
 * reload rebuilds the same state.
 */
using UnityEngine;

public class Kosa_place : Apply {

    void F1() {
        GameObject.Find("zApply_kosa").GetComponent<Collider2D>().enabled = false;
        // The saved parameter must match the live _kosa flag set at the end of F1.
        CoreGame.SaveProfile.SaveParam("zKP_door", "Check_grim", "_kosa", true, Application.loadedLevelName);
        CoreGame.SaveProfile.SaveXML("zApply_kosa", Application.loadedLevelName);
        GameObject.Find(CoreGame.player.currSlot).GetComponent<PickInventory>().CleanInventory();
        gameObject.GetComponent<AudioSource>().Play();
        GameObject.Find("state_kosa").GetComponent<SpriteRenderer>().enabled = true;
        CoreGame.SaveProfile.SaveXML("state_kosa", "SpriteOn", Application.loadedLevelName);
        GameObject.Find("a22_kosa").GetComponent<SpriteRenderer>().enabled = true;
        CoreGame.SaveProfile.SaveXML("a22_kosa", "SpriteOn", Application.loadedLevelName);
        GameObject.Find("zKP_door").GetComponent<Check_grim>()._kosa = true;
    }

    protected override void Start() {
        base.Start();
        FirstApply += F1;
    }
}
