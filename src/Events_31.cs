/*
 * When i31_coin is picked, the moneta object is deactivated one frame later; if i31_coin is not in
 * the scene, no handler is attached.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using static CoreGame;


public class Events_31 : MonoBehaviour {


	// Use this for initialization

	void Start () {
		GameObject temp = GameObject.Find ("i31_coin");
		if (temp != null) {
			temp.GetComponent<PickItem> ().eventPick += delegate {
				StartCoroutine("fr1");
			};
		}
	}
	IEnumerator fr1(){
		yield return null;
		GameObject.Find ("moneta").SetActive (false);
	}
}
