/*
 * Extends Apply: Start registers F1 on FirstApply, and F1 saves the lit state, disables this
 * collider, returns the held item and plays fenix_fire02 with its clip; Z1 then releases FullBlock
 * and deactivates background_dark.
 */
using UnityEngine;

public class Fenix_light : Apply
{


    void F1()
    {
        GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = true;
        this.gameObject.GetComponent<Collider2D>().enabled = false;
        CoreGame.SaveProfile.SaveXML("background_dark", Application.loadedLevelName);
        CoreGame.SaveProfile.SaveXML("zone_fenix", Application.loadedLevelName);
        CoreGame.SaveProfile.SaveAnimationState("Recovery02", "state_light", Application.loadedLevelName);
        CoreGame.SaveProfile.SaveXML("i01_foyer_state_komorka", "SpriteOn", "scene01");


        StartCoroutine(GameObject.Find(CoreGame.player.currSlot).GetComponent<PickInventory>().GoHome());
        AnimatorEdit.OnClicked += Z1;

        StartCoroutine(AnimatorEdit.FinishAnimation(GameObject.Find("Recovery02").transform, "fenix_fire02"));
        GameObject.Find("fenix_main_02").GetComponent<PlayClip>().Play();
    }

    protected override void Start()
    {
        // Calls Apply's Start before subscribing; leaving it out would skip the base class's
        // Start.
        base.Start();
        FirstApply += F1;
    }

    void Z1()
    {
        GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = false;
        AnimatorEdit.OnClicked -= Z1;
        // SetActive(false) hides the object without destroying it, and GameObject.Find no longer
        // finds it afterwards.
        GameObject.Find("background_dark").SetActive(false);
    }
}
