/*
 * Polls every frame until eye, heart and _checkConddr are all true, then runs a one-time finale.
 * It turns on FullBlock, disables zone_KP_robot, opens zona_13's location, saves the new states,
 * closes the current KP view and plays robot_up_most. Click_2 then lifts FullBlock and enables
 * zona_13.
 */
using UnityEngine;
using static CoreGame;

public class Droid_check : MonoBehaviour {
	public bool _checkConddr = true;
	public bool eye, heart;
	/// <summary>
	/// Plain accessors with no side effects. Eye_droid and Heart_droid set these from their
	/// clickClose handlers.
	/// </summary>
	public bool _eye {
		get { return eye; }
		set {
			eye = value;
		}
	}
	public bool _heart {
		get { return heart; }
		set {
			heart = value;
		}
	}
	
	void Update () {
		bool ok = true;
		if (_eye == ok && _heart == ok && _checkConddr == ok) {
			// Cleared first, so later frames fail the test and the finale is not repeated.
			_checkConddr = false;
			GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = true;
			GameObject.Find("zone_KP_robot").GetComponent<Collider2D>().enabled = false;
			GlobalMap.GM.GetLocations(
				GameObject.Find("zona_13").GetComponent<HintChangeScene>().LocationScene
			).CurState = Location.StateLocation.openActivate;
			GameObject.Find("zona_13").GetComponent<HintChangeScene>().SetActive(true, true);
			SaveProfile.SaveXML("zKP_robot", Application.loadedLevelName);
			SaveProfile.SaveXML("zone_KP_robot", Application.loadedLevelName);
			SaveProfile.SaveAnimationState("robot_pos", "state_most_up", Application.loadedLevelName);
			SaveProfile.SaveXML("zona_13", "Collider", Application.loadedLevelName);
			// The coroutine only starts here. The lines below run at once, without waiting for the
			// KP view to finish closing.
			StartCoroutine(KP_action.currKP.KP_Close(GlobalConstant.currentOpenedKP, true));
			AnimatorEdit.OnClicked += Click_2;
			StartCoroutine(AnimatorEdit.FinishAnimation(GameObject.Find("robot_pos").transform, "robot_up_most"));
		}
	}
	void Click_2() {
		AnimatorEdit.OnClicked -= Click_2;
		GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = false;
		GameObject.Find("zona_13").GetComponent<Collider2D>().enabled = true;
	}
}
