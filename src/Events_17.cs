/*
 * Hooks pickups and moves in this scene. Taking i17_ventil hides the ventil_kp objects. Finishing
 * the move of any of box1 to box4 closes the open KP and shuts zone_KP_poroshok. Both reactions
 * run as coroutines started by name and wait one frame before changing anything.
 */
using UnityEngine;
using System.Collections;

public class Events_17 : MonoBehaviour {


	void Start()
	{
		GameObject I2_book = GameObject.Find ("i17_ventil");
		if (I2_book != null) {
			I2_book.GetComponent<PickItem> ().eventPick += delegate() {
				StartCoroutine("Z1");
			};
		}

		// Each box adds its own handler, so every box whose move ends starts a separate Z2 run.
		GameObject box1 = GameObject.Find ("box1");
		if (box1 != null) {
			box1.GetComponent<PickItem> ().endMove += delegate() {
				StartCoroutine("Z2");
			};
		}
		GameObject box2 = GameObject.Find ("box2");
		if (box2 != null) {
			box2.GetComponent<PickItem> ().endMove += delegate() {
				StartCoroutine("Z2");
			};
		}
		GameObject box3 = GameObject.Find ("box3");
		if (box3 != null) {
			box3.GetComponent<PickItem> ().endMove += delegate() {
				StartCoroutine("Z2");
			};
		}
		GameObject box4 = GameObject.Find ("box4");
		if (box4 != null) {
			box4.GetComponent<PickItem> ().endMove += delegate() {
				StartCoroutine("Z2");
			};
		}
	}
	IEnumerator Z1(){
		yield return null;
		GameObject.Find ("ventil_kp").SetActive (false);
		CoreGame.SaveProfile.SaveXML ("ventil_kp", "EnabledOff", Application.loadedLevelName);
		// ventil_kp_main is saved with the two-argument form, not with EnabledOff like ventil_kp.
		GameObject.Find ("ventil_kp_main").SetActive (false);
		CoreGame.SaveProfile.SaveXML ("ventil_kp_main", Application.loadedLevelName);
	}
	IEnumerator Z2(){
		yield return null;
		StartCoroutine(KP_action.currKP.KP_Close(GlobalConstant.currentOpenedKP, true));
		GameObject.Find ("zone_KP_poroshok").GetComponent<Collider2D> ().enabled = false;
		CoreGame.SaveProfile.SaveXML ("zone_KP_poroshok", Application.loadedLevelName);
		CoreGame.SaveProfile.SaveXML ("zKP_porosh", Application.loadedLevelName);

	
	}
}
