/*
 * Closes the current close-up, then opens the "mdoor" door and makes the "zone_25" exit clickable.
 * Input is held by the FullBlock collider from the click until Z2 runs. Control passes through the
 * close-up's eventFullClose, then the Z1 coroutine, then the AnimatorEdit.OnClicked callback Z2.
 */
using System.Collections;
using UnityEngine;

public class Click_invinc : MonoBehaviour {

    void OnMouseDown() {
        GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = true;
        GameObject.Find("zone_KP_hiddoor").GetComponent<Collider2D>().enabled = false;
        // The close-up zone, its trigger and the zone_25 collider are saved before any animation
        // runs, so a reload keeps the door open.
        CoreGame.SaveProfile.SaveXML("zone_KP_hiddoor", Application.loadedLevelName);
        CoreGame.SaveProfile.SaveXML("zKP_hiddoor", Application.loadedLevelName);
        CoreGame.SaveProfile.SaveXML("zone_25", "Collider", Application.loadedLevelName);
        CoreGame.SaveProfile.SaveAnimationState("mdoor", "state_door_open", Application.loadedLevelName);
        // Marks scene25 as opened on the global map.
        GlobalMap.GM.GetLocations("scene25").CurState = Location.StateLocation.openActivate;
        GetComponent<Collider2D>().enabled = false;
        StartCoroutine(KP_action.currKP.KP_Close(GlobalConstant.currentOpenedKP, true));
        GameObject.Find("zone_KP_hiddoor").GetComponent<KP_action>().eventFullClose += delegate {
            // The coroutine is started by its name, so renaming Z1 breaks this call without a
            // compile error.
            StartCoroutine("Z1");
        };
    }

    IEnumerator Z1() {
        // Waits one frame after the close-up finishes closing before the door animation starts.
        yield return null;
        AnimatorEdit.OnClicked += Z2;
        StartCoroutine(AnimatorEdit.FinishAnimation(GameObject.Find("mdoor").transform, "open_door"));
    }
    void Z2() {
        // Unhooking first keeps a later OnClicked from running this handler again.
        AnimatorEdit.OnClicked -= Z2;
        GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = false;
        GameObject.Find("zone_25").GetComponent<Collider2D>().enabled = true;
    }
}
