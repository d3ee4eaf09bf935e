/*
 * Handles the first apply on zApply_izotape_shitok. It turns on FullBlock, saves the shitok zones
 * as removed, saves the zone_10 collider and a09_dooropen sprite as on, opens zone_10's location,
 * empties the slot and plays izolenta. clickClose closes the KP view, plays the door sound and
 * applies the saved changes to the live scene.
 */
using UnityEngine;
using static CoreGame;

public class Izotape_shitok : Apply {
	// Use this for initialization

	protected override void Start () {
		base.Start();
		FirstApply += delegate {
			GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = true;
			GameObject.Find("zApply_izotape_shitok").GetComponent<Collider2D>().enabled = false;
			// The saves are written before the animation. The matching scene objects only change
			// in clickClose, so saved state leads the visible one until the click.
			SaveProfile.SaveXML("zone_KP_shitok", Application.loadedLevelName);
			SaveProfile.SaveXML("zKP_shitok", Application.loadedLevelName);
			SaveProfile.SaveXML("zone_doorclick", Application.loadedLevelName);
			SaveProfile.SaveXML("zone_10", "Collider", Application.loadedLevelName);
			GlobalMap.GM.GetLocations(
				GameObject.Find("zone_10").GetComponent<HintChangeScene>().LocationScene
			).CurState = Location.StateLocation.openActivate;
			SaveProfile.SaveXML("a09_dooropen", "SpriteOn", Application.loadedLevelName);
			GameObject.Find(player.currSlot).GetComponent<PickInventory>().CleanInventory();
			AnimatorEdit.OnClicked += clickClose;
			StartCoroutine(AnimatorEdit.FinishAnimation(GameObject.Find("shitok").transform, "izolenta"));
		};
	}

	void clickClose() {
		GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = false;
		AnimatorEdit.OnClicked -= clickClose;
		// StartCoroutine returns at the coroutine's first yield, so the lines below run before the
		// KP view finishes closing.
		StartCoroutine(KP_action.currKP.KP_Close(GlobalConstant.currentOpenedKP, false));
		GameObject.Find("a09_dooropen").GetComponent<AudioSource>().Play();
		GameObject.Find("zone_KP_shitok").GetComponent<Collider2D>().enabled = false;
		GameObject.Find("zone_doorclick").GetComponent<Collider2D>().enabled = false;
		GameObject.Find("zone_10").GetComponent<Collider2D>().enabled = true;
		GameObject.Find("a09_dooropen").GetComponent<SpriteRenderer>().enabled = true;
	}
}
