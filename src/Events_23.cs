/*
 * Links four pickups to the scene objects that show them. Each PickItem's eventPick starts, by
 * name, a coroutine that waits one frame and then deactivates the matching scene object. The
 * coroutine also saves that object as "EnabledOff", so it stays hidden after a reload.
 */
using System.Collections;
using UnityEngine;

public class Events_23 : MonoBehaviour {

	void Start(){
		// An item already picked is not found, so its handler is not attached.
		if (GameObject.Find("i23_emerald")){
			GameObject.Find ("i23_emerald").GetComponent<PickItem>().eventPick += delegate() {
				// The coroutines are started by name, so Z1–Z4 must keep these exact names.
				StartCoroutine("Z1");
			};
		}
		if (GameObject.Find("i23_invinsible")){
			GameObject.Find ("i23_invinsible").GetComponent<PickItem>().eventPick += delegate() {
				StartCoroutine("Z2");
			};
		}
		if (GameObject.Find("i23_lotus")){
			GameObject.Find ("i23_lotus").GetComponent<PickItem>().eventPick += delegate() {
				StartCoroutine("Z3");
			};
		}
		if (GameObject.Find("i23_mask")){
			GameObject.Find ("i23_mask").GetComponent<PickItem>().eventPick += delegate() {
				StartCoroutine("Z4");
			};
		}
	}

	IEnumerator Z1(){
		yield return null;
		GameObject.Find("stone").SetActive(false);
		CoreGame.SaveProfile.SaveXML("stone","EnabledOff", Application.loadedLevelName);
	}
	
	IEnumerator Z2(){
		yield return null;
		GameObject.Find("pulverizator").SetActive(false);
		CoreGame.SaveProfile.SaveXML("pulverizator","EnabledOff", Application.loadedLevelName);
	}
	
	IEnumerator Z3(){
		yield return null;
		// Seklot's sprite is hidden but not written to the profile; only "lotos" is saved.
		GameObject.Find("Seklot").GetComponent<SpriteRenderer>().enabled = false;
		GameObject.Find("lotos").SetActive(false);
		CoreGame.SaveProfile.SaveXML("lotos","EnabledOff", Application.loadedLevelName);
	}
	
	IEnumerator Z4(){
		yield return null;
		GameObject.Find("maska").SetActive(false);
		CoreGame.SaveProfile.SaveXML("maska","EnabledOff", Application.loadedLevelName);
		// The mask pickup also plays a sound on "zKP_mask".
		GameObject.Find("zKP_mask").GetComponent<AudioSource>().Play();
	}

}
