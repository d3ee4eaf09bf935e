/*
 * On the first application of the rope, this turns off both colliders, clears the held slot and
 * saves an inventory entry. It then hides the mover, plays the scene audio and closes the opened
 * KP. When zone_KP_falldude reports a full close, the second dialogue opens.
 */
using UnityEngine;

public class Rope_dude : Apply
{

    void F1()
    {
        GameObject.Find("zone_KP_falldude").GetComponent<Collider2D>().enabled = false;
        GetComponent<Collider2D>().enabled = false;
        GameObject.Find(CoreGame.player.currSlot).GetComponent<PickInventory>().CleanInventory();
        CoreGame.SaveProfile.SaveInventory("ico_rope38", 1, 1);
        GameObject.Find("mistik_mover").SetActive(false);
        GameObject.Find("A38_main").GetComponent<AudioSource>().Play();
        StartCoroutine(KP_action.currKP.KP_Close(GlobalConstant.currentOpenedKP, true));
        // A new handler is added to eventFullClose each time F1 runs.
        GameObject.Find("zone_KP_falldude").GetComponent<KP_action>().eventFullClose += () =>
        {
            GameObject.Find("dialog_mys_2").GetComponent<Dialog>().OnMouseDown();
        };
		
    }
    protected override void Start()
    {
        base.Start();
        FirstApply += F1;
    }
}
