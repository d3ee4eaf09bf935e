/*
 * On a left click, opens pechka. It turns on FullBlock, drops the zClick_pech zone, saves the
 * opened stove, the a10_Powerhouse_sloy sprite and the zApply_kleshi_rose collider, then plays
 * "open". ClickClose makes those saved changes visible.
 */
using UnityEngine;

public class Click_pech : MonoBehaviour {

	void OnMouseDown() {
		if (Input.GetMouseButtonDown(0)) {
			GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = true;
			GameObject.Find("zClick_pech").GetComponent<Collider2D>().enabled = false;
			CoreGame.SaveProfile.SaveXML("zClick_pech", Application.loadedLevelName);
			// Only the saved entry says SpriteOn at this point. The live SpriteRenderer is enabled
			// later, in ClickClose, after the animation.
			CoreGame.SaveProfile.SaveXML("a10_Powerhouse_sloy", "SpriteOn", Application.loadedLevelName);
			CoreGame.SaveProfile.SaveAnimationState("pechka", "state_pechka_open", Application.loadedLevelName);
			CoreGame.SaveProfile.SaveXML("zApply_kleshi_rose", "Collider", Application.loadedLevelName);
			AnimatorEdit.OnClicked += ClickClose;
			StartCoroutine(AnimatorEdit.FinishAnimation(GameObject.Find("pechka").transform, "open"));
		}
	}
	void ClickClose() {
		GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = false;
		AnimatorEdit.OnClicked -= ClickClose;
		GameObject.Find("zApply_kleshi_rose").GetComponent<Collider2D>().enabled = true;
		GameObject.Find("a10_Powerhouse_sloy").GetComponent<SpriteRenderer>().enabled = true;
	}
}
