/*
 * Unlocks the kitchen door. F1 consumes the key, saves the opened state and plays "set_polovnik"
 * on "Doorkitch" under FullBlock. Z1 closes the current close-up. When that has fully closed, Z2
 * fades in "a23_dveri_open_2" and a sound plays on "a23_dveri_open_3". After the fade, FullBlock
 * is released and "zone_24" becomes clickable.
 */
using System.Collections;
using UnityEngine;

public class Kitchkey_place : Apply {
    void F1() {
        GetComponent<Collider2D>().enabled = false;
        GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = true;
        AnimatorEdit.OnClicked += Z1;
        GameObject.Find("zone_KP_kitch").GetComponent<Collider2D>().enabled = false;
        GameObject.Find(CoreGame.player.currSlot).GetComponent<PickInventory>().CleanInventory();
        CoreGame.SaveProfile.SaveXML("zone_KP_kitch", Application.loadedLevelName);
        CoreGame.SaveProfile.SaveXML("zKP_kitchdoor", Application.loadedLevelName);
        CoreGame.SaveProfile.SaveXML("zone_24", "Collider", Application.loadedLevelName);
        CoreGame.SaveProfile.SaveXML("a23_dveri_open_3", "SpriteOn", Application.loadedLevelName);
        StartCoroutine(AnimatorEdit.FinishAnimation(GameObject.Find("Doorkitch").transform,"set_polovnik"));
        // Marks scene24 as opened on the global map.
        GlobalMap.GM.GetLocations("scene24").CurState = Location.StateLocation.openActivate;
    }

    protected override void Start() {
        base.Start();
        FirstApply += F1;
    }
    void Z1() {
        AnimatorEdit.OnClicked -= Z1;
        // The close-up is closed only after the key animation has raised OnClicked.
        StartCoroutine(KP_action.currKP.KP_Close(GlobalConstant.currentOpenedKP, true));
        GameObject.Find("zone_KP_kitch").GetComponent<KP_action>().eventFullClose += delegate {
            // Started by name, so Z2 must keep this name.
            StartCoroutine("Z2");
        };
        GameObject.Find("zone_KP_kitch").GetComponent<KP_action>().eventFullClose += delegate {
            GameObject.Find("a23_dveri_open_3").GetComponent<AudioSource>().Play();
        };
    }

    IEnumerator Z2() {
        SpriteRenderer sp1 = GameObject.Find("a23_dveri_open_2").GetComponent<SpriteRenderer>();
        float i = 0;
        // Fades colour and alpha together from 0 up; at 0.02 s per frame that takes 50 focused
        // frames, about one second. The colour is set after each step, so the last value set is at
        // least 1.
        while (i < 1) {
            if (CoreGame.FocusState) {
                i += Time.deltaTime * 1f;
                sp1.color = new Color(i, i, i, i);
                yield return true;
            } else {
                yield return true;
            }
        }
        // Input stays blocked for the whole fade and the exit zone opens only after it.
        GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = false;
        GameObject.Find("zone_24").GetComponent<Collider2D>().enabled = true;
    }
}
