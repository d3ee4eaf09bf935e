/*
 * Wires three scene events through anonymous handlers. Closing the zone_dialog_geo2 dialog plays
 * the stiki ushel animation under the FullBlock input block and then opens zone_dialog_geo3.
 * Picking zone_dialog_geo1 saves diary page33 as State_1, and picking i33_muhberry hides and saves
 * yagoda and plays a sound. Each subscription is skipped when its object is not in the scene.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using static CoreGame;

public class Events_33 : MonoBehaviour {

	// Use this for initialization
	void Start () {
		GameObject temp = GameObject.Find ("zone_dialog_geo2");
		if (temp != null) {
			temp.GetComponent<Dialog> ().closeDialog += delegate {
                // The string form of StartCoroutine looks up fr1 by name, so renaming the method
                // breaks this call without a compile error.
                StartCoroutine ("fr1");
			};
		}

		GameObject temp1 = GameObject.Find ("zone_dialog_geo1");
		if (temp1 != null) {
			temp1.GetComponent<EventPick> ().pick += delegate {
				BaseDiary.BD.SaveDiary ("page33", "State_1");
			};
		}
		GameObject temp2 = GameObject.Find ("i33_muhberry");
		if (temp2 != null) {
			temp2.GetComponent<PickItem> ().eventPick += delegate {
				StartCoroutine ("fr3");
			};
		}
	}
	IEnumerator fr1(){
		yield return null;



        GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = true;
        AnimatorEdit.OnClicked += fr2;
		StartCoroutine(AnimatorEdit.FinishAnimation(GameObject.Find("stiki").transform, "ushel"));

	}

	void fr2(){
		GameObject.Find ("FullBlock").GetComponent<Collider2D>().enabled = false;
		AnimatorEdit.OnClicked -= fr2;
        GameObject.Find("zone_dialog_geo3").GetComponent<Dialog>().OnMouseDown();
    }

	IEnumerator fr3() {
		yield return null;
		GameObject.Find ("yagoda").SetActive (false);
		SaveProfile.SaveXML ("yagoda", "EnabledOff", Application.loadedLevelName);
		GameObject.Find ("zKP_poisonivy").GetComponent<AudioSource> ().Play ();
	}

}
