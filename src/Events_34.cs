/*
 * Handles the magnifier search and two item picks in this scene. When the loupe finds its item,
 * the hidden object's collider is enabled and saved and the zone_lupa_ask hint zone is removed.
 * lupa_dumka then plays its off animation under the FullBlock input block, and fr2 lifts the block
 * and updates the zone_MI hint. Picking i34_plantpoison hides Stoika, and picking i34_spidertrap
 * hides and saves lovywka_payka.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using static CoreGame;

public class Events_34 : MonoBehaviour {

    void Start() {
        Loupe.loupe.ClearEvent();
        Loupe.loupe.FindItem += delegate
        {
            AnimatorEdit.StartAnimation(GameObject.FindWithTag("HiddenEffect").transform, "lupa_effect_deactivate");
            AnimatorEdit.StartAnimation(GameObject.Find("finding_effect").transform, "state_activate");
            // FindWithTag returns a single object, so this relies on there being one active
            // HiddenObject; with several, which one gets enabled is not defined.
            GameObject.FindWithTag("HiddenObject").GetComponent<Collider2D>().enabled = true;
            SaveProfile.SaveXML(GameObject.FindWithTag("HiddenObject").name, "Collider", Application.loadedLevelName);
            GameObject.Find("zone_lupa_ask").SetActive(false);
            SaveProfile.SaveXML("zone_lupa_ask", Application.loadedLevelName);
            SaveProfile.SaveAnimationState("lupa_dumka", "finish", Application.loadedLevelName); //save state animation
            // endevent
            GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = true;
            // A new AnimationObject is added each time this handler runs, and fr2 is attached to
            // its FinishAnim event before the animation is started.
            AnimationObject temp = GameObject.Find("lupa_dumka").AddComponent<AnimationObject>();
            temp.FinishAnim += fr2;
            temp.PlayAnimation("lupa_dhimka_off");
        };

		GameObject temp1 = GameObject.Find ("i34_plantpoison");
		if (temp1 != null) {
			temp1.GetComponent<PickItem> ().eventPick += delegate {
				StartCoroutine("fr1");
			};
		}
		GameObject temp2 = GameObject.Find ("i34_spidertrap");
		if (temp2 != null) {
			temp2.GetComponent<PickItem> ().eventPick += delegate {
				StartCoroutine("fr3");
			};
		}
	
	}

	IEnumerator fr1(){
		yield return null;
		GameObject.Find ("Stoika").SetActive (false);

	}
    void fr2() {
        GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = false;
        GameObject.Find("zone_MI").GetComponent<HintOnHog>().SetActive(false, true);
    }
    IEnumerator fr3(){
		yield return null;
		GameObject.Find ("lovywka_payka").SetActive (false);
		SaveProfile.SaveXML ("lovywka_payka", "EnabledOff", Application.loadedLevelName);
	}


}
