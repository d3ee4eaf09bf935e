/*
 * Wires the scene's loupe search and the shovel pickup. When the loupe finds its item, the
 * hidden-effect and finding animations play and the object tagged "HiddenObject" becomes
 * clickable. The hint zone is removed and the fog animates away while FullBlock holds input.
 * Picking up "i22_lopata" hides the shovel's scene graphics one frame later and saves that.
 */
using System.Collections;
using UnityEngine;

public class Events_22 : MonoBehaviour {

    void Start() {
        // Clearing first drops handlers left on the shared loupe, so only this scene's handler
        // responds.
        Loupe.loupe.ClearEvent();
        Loupe.loupe.FindItem += delegate() {

            StartCoroutine(AnimatorEdit.FinishAnimation(GameObject.FindWithTag("HiddenEffect").transform, "lupa_effect_deactivate"));
            StartCoroutine(AnimatorEdit.FinishAnimation(GameObject.Find("finding_effect").transform, "state_activate"));
            // Only the first object with the "HiddenObject" tag is found; Fenix_light_22 puts this
            // tag on "zone_KP_wall".
            GameObject.FindWithTag("HiddenObject").GetComponent<Collider2D>().enabled = true;
            CoreGame.SaveProfile.SaveXML(GameObject.FindWithTag("HiddenObject").name, "Collider", Application.loadedLevelName);
            // Once deactivated, this object can no longer be found with GameObject.Find.
            GameObject.Find("zone_lupa_ask").SetActive(false);
            CoreGame.SaveProfile.SaveXML("zone_lupa_ask", Application.loadedLevelName);
            CoreGame.SaveProfile.SaveAnimationState("lupa_tuman", "state_tumana_net", Application.loadedLevelName);
            GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = true;
            AnimationObject ao = GameObject.Find("lupa_tuman").AddComponent<AnimationObject>();
            // CloseFullBlock releases input when the fog animation finishes.
            ao.FinishAnim += CloseFullBlock;
            ao.PlayAnimation("tuman_off");
            
        };
        // GameObject.Find returns null for a missing or inactive object, so the hook is skipped
        // once the shovel is gone.
        if (GameObject.Find("i22_lopata")) {
            GameObject.Find("i22_lopata").GetComponent<PickItem>().eventPick += delegate() {
                StartCoroutine("Z1");
            };
        }
    }

    IEnumerator Z1() {
        // Waits one frame so the pickup finishes before the related objects are hidden.
        yield return null;
        GameObject.Find("lopata").SetActive(false);
        GameObject.Find("a22_main_lopata").SetActive(false);
        CoreGame.SaveProfile.SaveXML("a22_main_lopata", Application.loadedLevelName);
    }

    void CloseFullBlock() {
        GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = false;
    }

}
