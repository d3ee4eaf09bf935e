/*
 * Sets up this scene's events. The loupe handler plays effect and fog animations, enables and
 * saves the hidden object's collider, and holds FullBlock until lakov_sled's ActiveState ends,
 * then turns off the zona_click13 hint. Picking i11_droideye or i11_grib3 hides glaz1 or
 * griby_grib one frame later and saves it as EnabledOff.
 */
using UnityEngine;
using System.Collections;
using static CoreGame;

public class Events_11 : MonoBehaviour {

	void Start() {
		Loupe.loupe.ClearEvent();
		Loupe.loupe.FindItem += delegate {
			AnimatorEdit.StartAnimation(GameObject.FindWithTag("HiddenEffect").transform, "lupa_effect_deactivate");
			AnimatorEdit.StartAnimation(GameObject.Find("finding_effect").transform, "state_activate");
			AnimatorEdit.StartAnimation(GameObject.Find("tuman_lupa").transform, "rasstaet");
			GameObject.FindWithTag("HiddenObject").GetComponent<Collider2D>().enabled = true;
			SaveProfile.SaveXML(GameObject.FindWithTag("HiddenObject").name, "Collider", Application.loadedLevelName);
			SaveProfile.SaveAnimationState("tuman_lupa", "tumana_net", Application.loadedLevelName);
			SaveProfile.SaveAnimationState("lakov_sled", "ReadyState", Application.loadedLevelName);
			GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = true;
			// Each run of the handler adds a fresh AnimationObject. Its FinishAnim is what
			// releases FullBlock.
			AnimationObject x = GameObject.Find("lakov_sled").AddComponent<AnimationObject>();
			x.FinishAnim += delegate {
				GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = false;
				GameObject.Find("zona_click13").GetComponent<HintInScene>().SetActive(false, false);
			};
			x.PlayAnimation("ActiveState");
		};
		GameObject glaz = GameObject.Find("i11_droideye");
		// Each pick hook is attached only when its item is found in the scene.
		if (glaz != null) glaz.GetComponent<PickItem>().eventPick += Z_1;
		GameObject grib = GameObject.Find("i11_grib3");
		if (grib != null) grib.GetComponent<PickItem>().eventPick += Z_2;
	}

	void Z_1() {
		StartCoroutine(_Z_1());
	}
	void Z_2() {
		StartCoroutine(_Z_2());
	}
	IEnumerator _Z_1() {
		// Started through Z_1 as a coroutine, so this runs one frame after eventPick.
		yield return null;
		GameObject.Find("glaz1").SetActive(false);
		SaveProfile.SaveXML("glaz1", "EnabledOff", Application.loadedLevelName);
	}
	IEnumerator _Z_2() {
		yield return null;
		GameObject.Find("griby_grib").SetActive(false);
		SaveProfile.SaveXML("griby_grib", "EnabledOff", Application.loadedLevelName);
	}
}
