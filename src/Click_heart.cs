/*
 * On a left click, opens the door on robot111. It turns on the FullBlock collider and turns off
 * the zClick_door_droid zone, saves the new states and plays open_doorchik. ClickClose runs on the
 * next AnimatorEdit.OnClicked and enables zApply_heart_droid.
 */
using UnityEngine;

public class Click_heart : MonoBehaviour {

	void OnMouseDown() {
		if (Input.GetMouseButtonDown(0)) {
			GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = true;
			GameObject.Find("zClick_door_droid").GetComponent<Collider2D>().enabled = false;
			CoreGame.SaveProfile.SaveXML("zClick_door_droid", Application.loadedLevelName);
			CoreGame.SaveProfile.SaveAnimationState("robot111", "state_open", Application.loadedLevelName);
			CoreGame.SaveProfile.SaveXML("zApply_heart_droid", "Collider", Application.loadedLevelName);
			// ClickClose unsubscribes itself, so it runs once per door opening.
			AnimatorEdit.OnClicked += ClickClose;
			StartCoroutine(AnimatorEdit.FinishAnimation(GameObject.Find("robot111").transform, "open_doorchik"));
		}
	}
	void ClickClose() {
		GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = false;
		AnimatorEdit.OnClicked -= ClickClose;
		GameObject.Find("zApply_heart_droid").GetComponent<Collider2D>().enabled = true;
	}
}
