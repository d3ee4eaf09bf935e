/*
 * A left click with an empty hand turns off the zone collider and saves the resulting states,
 * several of them for scene30 rather than the current level. The on animation then runs under the
 * FullBlock input block. With an item in hand, the click only starts that slot's GoHome coroutine.
 * fr1 lifts the block, closes the close-up and starts pjector_on.
 */
using UnityEngine;
using static CoreGame;

public class Click_proj : MonoBehaviour
{
	void OnMouseDown()
	{
		if (Input.GetMouseButtonDown(0)) {
			if (player.itemInHand == string.Empty) {
				
			GameObject.Find ("zone_KP_project").GetComponent<Collider2D> ().enabled = false;
			SaveProfile.SaveXML ("zone_KP_project", Application.loadedLevelName);
			SaveProfile.SaveXML ("zKP_project", Application.loadedLevelName);
			SaveProfile.SaveXML ("zClick_asksaray30", "scene30");
			SaveProfile.SaveXML ("zone_KP_saray","Collider", "scene30");
			SaveProfile.SaveXML ("projector_frontback", "SpriteOn", "scene30");
			SaveProfile.SaveXML ("projektor", "SpriteOn", "scene30");
			SaveProfile.SaveXML ("dver_close", "SpriteOn", "scene30");
			SaveProfile.SaveAnimationState ("projecktor", "pjector_on", Application.loadedLevelName);
			GameObject.Find ("FullBlock").GetComponent<Collider2D>().enabled = true;
			AnimatorEdit.OnClicked += fr1;
			StartCoroutine(AnimatorEdit.FinishAnimation(GameObject.Find("projKP").transform, "on"));
			
				} else {
				StartCoroutine(GameObject.Find (player.currSlot).GetComponent<PickInventory> ().GoHome());
				}
				
		}
	}

	void fr1()
	{
		GameObject.Find ("FullBlock").GetComponent<Collider2D>().enabled = false;
		AnimatorEdit.OnClicked -= fr1;

		StartCoroutine(KP_action.currKP.KP_Close(GlobalConstant.currentOpenedKP, true));
        AnimatorEdit.StartAnimation(GameObject.Find("projecktor").transform, "pjector_on");

    }
}
