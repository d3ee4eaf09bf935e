/*
 * When i32_saraykey is picked, key1 is deactivated one frame later and saved as EnabledOff for the
 * current level. If the key object is not in the scene, no handler is attached.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using static CoreGame;


public class Events_32 : MonoBehaviour {


	// Use this for initialization

	void Start () {
		GameObject temp = GameObject.Find ("i32_saraykey");
		if (temp != null) {
			temp.GetComponent<PickItem> ().eventPick += delegate {
				StartCoroutine("fr1");
			};
		}
	}
	IEnumerator fr1(){
		yield return null;
		GameObject.Find ("key1").SetActive (false);
		SaveProfile.SaveXML ("key1", "EnabledOff", Application.loadedLevelName);
	}
}
