/*
 * Reacts to the first application reported by the Apply base class. F1, attached to FirstApply in
 * Start, clears the held item, opens the location behind zone_09, plays open_kfnflizaz on
 * kanalizaciya and saves the new scene state. Z1 then finishes the live scene changes when that
 * animation ends.
 */
using UnityEngine;

public class Key_sewers : Apply {

    private void F1()
    {
        GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = true;
        GameObject.Find("zApply_keysewers").GetComponent<Collider2D>().enabled = false;
        
        CoreGame.SaveProfile.SaveXML("zApply_keysewers", Application.loadedLevelName);
        
        GlobalMap.GM.GetLocations(GameObject.Find("zone_09").GetComponent<HintChangeScene>().LocationScene).CurState = Location.StateLocation.openActivate;

        // Both null and empty are checked before the slot lookup, so a missing current slot skips
        // the inventory cleanup.
        if (CoreGame.player.currSlot != null && CoreGame.player.currSlot != string.Empty)
        {
            GameObject.Find(CoreGame.player.currSlot).GetComponent<PickInventory>().CleanInventory();
        }

        AnimationObject anim = GameObject.Find("kanalizaciya").AddComponent<AnimationObject>();
        // Delete is set to false before playback, and Z1 is attached to FinishAnim, so it runs
        // when open_kfnflizaz finishes.
        anim.Delete = false;
        anim.FinishAnim += Z1;
        anim.PlayAnimation("open_kfnflizaz");

        CoreGame.SaveProfile.SaveXML("zKP_sewers", Application.loadedLevelName);
        CoreGame.SaveProfile.SaveXML("zone_KP_sewers", Application.loadedLevelName);
        CoreGame.SaveProfile.SaveXML("zone_09", "Collider", Application.loadedLevelName);

        CoreGame.SaveProfile.SaveXML("a05_sewerdoor", "SpriteOn", Application.loadedLevelName);

    }
    protected override void Start()
    {
        base.Start();
        this.FirstApply += F1;
    }

    void Z1()
    {
        GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = false;
        AnimatorEdit.OnClicked -= Z1;
        // Closes the currently opened KP, then switches zone_KP_sewers off and zone_09 and
        // a05_sewerdoor on, matching the entries F1 already saved.
        StartCoroutine(KP_action.currKP.KP_Close(GlobalConstant.currentOpenedKP, false));   
        GameObject.Find("zone_KP_sewers").GetComponent<Collider2D>().enabled = false;
        GameObject.Find("zone_09").GetComponent<Collider2D>().enabled = true;
        GameObject.Find("a05_sewerdoor").GetComponent<SpriteRenderer>().enabled = true;   
    }
}
