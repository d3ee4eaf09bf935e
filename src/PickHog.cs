/*
 * Handles a click on one part of a multi-part hidden object. If the part is not yet picked, its
 * NameItemsDelete is listed by GUIHog and the inherited order check passes, it marks itself
 * picked, turns off its collider and saves both. It then either shows its sprite or plays PlayClip
 * while FullBlock is on. Once every PickHog under the same parent is picked, the parent
 * pickItemHog becomes Ready, its collider is enabled and that state is saved.
 */
using UnityEngine;

public class PickHog : apply
{
	public bool AnimationClip;
	public Animator animator;
	public string PlayClip, MainClip;
	public string NameItemsDelete;

	private void OnMouseDown()
	{
		if (!State && Camera.main.GetComponent<GUIHog>().Contains(NameItemsDelete) && CheckIndexUse())
		{
			State = true;
			GetComponent<Collider2D>().enabled = false;
			// Save keys join Type_HOG and the level name with an underscore, for example
			// First_Room, so each HOG type in a level keeps its own state.
			CoreGame.SaveProfile.SaveXML(name, WriteAndReadXML.Parametrs.ColliderOff, Camera.main.GetComponent<GUIHog>().Type_HOG + "_" + Application.loadedLevelName);
			CoreGame.SaveProfile.SaveParam(name, "PickHog", "State", true, Camera.main.GetComponent<GUIHog>().Type_HOG + "_" + Application.loadedLevelName);
			if (!AnimationClip)
			{
				GetComponent<SpriteRenderer>().enabled = true;
				CoreGame.SaveProfile.SaveXML(name, WriteAndReadXML.Parametrs.SpriteOn, Camera.main.GetComponent<GUIHog>().Type_HOG + "_" + Application.loadedLevelName);
			}
			else
			{
				// FullBlock swallows clicks while the part animates; OnClicked frees it again.
				GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = true;
				AnimatorEdit.OnClicked += delegate
				{
					GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = false;
				};
				StartCoroutine(AnimatorEdit.FinishAnimation(animator.transform, PlayClip));
				CoreGame.SaveProfile.SaveAnimationState(animator.name, MainClip, Camera.main.GetComponent<GUIHog>().Type_HOG + "_" + Application.loadedLevelName);
			}
			GetComponent<HintInScene>().SetActive(false, false);
			// The scan includes this part, whose State was set above; a single unpicked sibling
			// keeps the parent locked.
			bool newActive = true;
			foreach (PickHog item in transform.parent.GetComponentsInChildren(typeof(PickHog)))
			{
				if (!item.State)
				{
					newActive = false;
				}
			}
			if (newActive)
			{
				transform.parent.GetComponent<pickItemHog>().Ready = true;
				Camera.main.GetComponent<GUIHog>().UpdateItems();
				transform.parent.GetComponent<Collider2D>().enabled = true;
				CoreGame.SaveProfile.SaveXML(transform.parent.name, WriteAndReadXML.Parametrs.ColliderOn, Camera.main.GetComponent<GUIHog>().Type_HOG + "_" + Application.loadedLevelName);
				CoreGame.SaveProfile.SaveParam(transform.parent.name, "pickItemHog", "Ready", true, Camera.main.GetComponent<GUIHog>().Type_HOG + "_" + Application.loadedLevelName);
			}
		}
	}
}
