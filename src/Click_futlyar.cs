/*
 * A left click here blocks input, disables this zone and plays state_default on blink. The
 * SaveProfile entries for the finished state are written straight away. When the callback arrives,
 * it unblocks input, enables the i06_scope02 and i06_trost colliders and the three a06 sprites,
 * and deactivates a06_chehol_closed, which matches what was saved.
 */
using UnityEngine;
using static CoreGame;


public class Click_futlyar : MonoBehaviour
{
	void OnMouseDown()
	{
		if (Input.GetMouseButtonDown(0))
		{
			GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = true;
			GameObject.Find("zClick_futlyar").GetComponent<Collider2D>().enabled = false;
			AnimatorEdit.OnClicked += OnAnimationFinished;
			StartCoroutine(AnimatorEdit.FinishAnimation(GameObject.Find("blink").transform, "state_default"));
			// The saved states are written before the animation ends, so a save made mid-animation
			// already holds the final result.
			SaveProfile.SaveAnimationState("blink", "state_open",Application.loadedLevelName);
			SaveProfile.SaveXML("zClick_futlyar",Application.loadedLevelName);
			SaveProfile.SaveXML("i06_scope02","Collider",Application.loadedLevelName);
			SaveProfile.SaveXML("i06_trost","Collider",Application.loadedLevelName);
			SaveProfile.SaveXML("a06_chehol", "SpriteOn", Application.loadedLevelName);
			SaveProfile.SaveXML("a06_mainscope", "SpriteOn", Application.loadedLevelName);
			SaveProfile.SaveXML("a06_maintrost", "SpriteOn", Application.loadedLevelName);
			SaveProfile.SaveXML("a06_chehol_closed",Application.loadedLevelName);
		}
	}

	private void OnAnimationFinished()
	{
		GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = false;
		AnimatorEdit.OnClicked -= OnAnimationFinished;
		GameObject.Find("i06_scope02").GetComponent<Collider2D>().enabled = true;
		GameObject.Find("i06_trost").GetComponent<Collider2D>().enabled = true;
		GameObject.Find("a06_chehol").GetComponent<SpriteRenderer>().enabled = true;
		GameObject.Find("a06_mainscope").GetComponent<SpriteRenderer>().enabled = true;
		GameObject.Find("a06_maintrost").GetComponent<SpriteRenderer>().enabled = true;
		// SetActive(false) hides the whole object, while the toggles above only switch individual
		// renderers or colliders.
		GameObject.Find("a06_chehol_closed").SetActive(false);
	}
}
