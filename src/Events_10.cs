/*
 * Wires this scene's events. Start replaces the loupe's handlers with one that reveals the hidden
 * object and hooks the i10_heart pick. Update keeps one Shkaf_close handler on the zone_KP_shkaf
 * close event. The loupe handler plays effect animations, opens zone_11's location, saves each
 * change and holds FullBlock until lakov_sled's animation ends.
 */
using UnityEngine;
using System.Collections;
using static CoreGame;

public class Events_10 : MonoBehaviour {

	void Start() {
		Loupe.loupe.ClearEvent();
		Loupe.loupe.FindItem += delegate {
			AnimatorEdit.StartAnimation(GameObject.FindWithTag("HiddenEffect").transform, "lupa_effect_deactivate");
			AnimatorEdit.StartAnimation(GameObject.Find("finding_effect").transform, "state_activate");
			AnimatorEdit.StartAnimation(GameObject.Find("tuman_lupa").transform, "rasstayal");
			// Deactivated here, so later GameObject.Find calls for it return null, since Find
			// skips inactive objects.
			GameObject.Find("zone_lupa_ask").SetActive(false);
			SaveProfile.SaveXML("zone_lupa_ask", Application.loadedLevelName);
			GameObject.FindWithTag("HiddenObject").GetComponent<Collider2D>().enabled = true;
			SaveProfile.SaveXML(GameObject.FindWithTag("HiddenObject").name, "Collider", Application.loadedLevelName);
			GlobalMap.GM.GetLocations(
				GameObject.Find("zone_11").GetComponent<HintChangeScene>().LocationScene
			).CurState = Location.StateLocation.openActivate;
			SaveProfile.SaveAnimationState("tuman_lupa", "state_tumana_net", Application.loadedLevelName);
			SaveProfile.SaveAnimationState("lakov_sled", "ReadyState", Application.loadedLevelName);
			GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = true;
			// A new AnimationObject is added each time the handler runs. FullBlock stays on until
			// its FinishAnim fires after ActiveState.
			AnimationObject x = GameObject.Find("lakov_sled").AddComponent<AnimationObject>();
			GameObject.Find("AskSled").GetComponent<Collider2D>().enabled = true;
			SaveProfile.SaveXML("AskSled", WriteAndReadXML.Parametrs.ColliderOn, Application.loadedLevelName);
			x.FinishAnim += delegate {
				GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = false;
			};
			x.PlayAnimation("ActiveState");
		};
		GameObject card = GameObject.Find("i10_heart");
		// If i10_heart is not in the scene, no pick hook is added and Z_1 never runs.
		if (card != null) card.GetComponent<PickItem>().eventPick += Z_1;
	}
	void Z_1() {
		StartCoroutine(_Z_1());
	}
	IEnumerator _Z_1() {
		// Waits one frame after the pick event before hiding serdce and hrt and saving both as
		// EnabledOff.
		yield return null;
		GameObject.Find("serdce").SetActive(false);
		SaveProfile.SaveXML("serdce", "EnabledOff", Application.loadedLevelName);
		GameObject.Find("hrt").SetActive(false);
		SaveProfile.SaveXML("hrt", "EnabledOff", Application.loadedLevelName);
	}
	void Update() {
		GameObject shkaf = GameObject.Find("zone_KP_shkaf");
		// Runs every frame while the zone exists, so Shkaf_close is removed before it is added:
		// one copy stays attached, and it comes back after each close clears the event.
		if (shkaf != null) {
			KP_action kp = shkaf.GetComponent<KP_action>();
			kp.eventCloseKP -= Shkaf_close;
			kp.eventCloseKP += Shkaf_close;
		}
	}
	void Shkaf_close() {
		StartCoroutine(_Shkaf_close());
	}
	IEnumerator _Shkaf_close() {
		// One frame after the close, the door sprite is hidden and click is cleared. Shkaf_over_10
		// then hides the sprite again on mouse exit.
		yield return null;
		GameObject.Find("a10_powerhouse_dver").GetComponent<SpriteRenderer>().enabled = false;
		GameObject.Find("zone_KP_shkaf").GetComponent<Shkaf_over_10>().click = false;
	}
}
