/*
 * Handles picks on the lab table. Picking i34_spipoibottle hides and saves chernui_yad, and
 * picking i34_deadlypoison hides fiala and saves zone_KP_labtable for scene34. Whenever that
 * poison's endMove event fires, scene34 is loaded.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using static CoreGame;


public class Events_table34 : MonoBehaviour {

	// Use this for initialization
	void Start () {
		GameObject temp = GameObject.Find ("i34_deadlypoison");
		if (temp != null) {
			temp.GetComponent<PickItem> ().eventPick += delegate {
				StartCoroutine("fr2");
			};
			temp.GetComponent<PickItem> ().endMove += delegate {
				Application.LoadLevel("scene34");
			};
		}
		GameObject temp2 = GameObject.Find ("i34_spipoibottle");
		if (temp2 != null) {
			temp2.GetComponent<PickItem> ().eventPick += delegate {
				StartCoroutine("fr1");
			};
		}
	}
	IEnumerator fr1(){
		yield return null;
		GameObject.Find ("chernui_yad").SetActive (false);
		SaveProfile.SaveXML ("chernui_yad", "EnabledOff", Application.loadedLevelName);
	}

	IEnumerator fr2(){
		// The yield defers the change to the next frame, after the eventPick call has returned.
		yield return null;
		GameObject.Find ("fiala").SetActive (false);
		SaveProfile.SaveXML ("zone_KP_labtable", "scene34");
	}
}
