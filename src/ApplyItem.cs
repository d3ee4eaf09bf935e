/*
 * Handles a click on a spot that accepts a carried item. If the held item's name matches the
 * sprite name of an ApplyGameObject entry, the spot is marked used and its collider is turned off.
 * It then either shows its sprite or plays an animation, saving each change to the profile under
 * Type_HOG plus "_" plus the level name. It then checks the sibling ApplyItem components under the
 * same parent. Once all of them are used, it marks the parent pickItemHog Ready and refreshes the
 * panel colours. A failed click only shows the prompt text, and only while the parent item is
 * listed in the panel.
 */
using UnityEngine;
using System.Collections.Generic;

public class ApplyItem : apply {
	public string _askHOG;
	public string _askHOG_ID;
	public List<GameObject> ApplyGameObject;
	public List<GameObject> ApplyHints;
	public bool lastApply;
	
	public bool AnimationClip;
	public Animator animator;
	public string PlayClip;
	public string MainClip;
	
	private void Start () {
		_askHOG = CoreGame.WRX.GetStringByID(_askHOG_ID);
	}
	
	private void OnMouseDown() {
		if (!State && CoreGame.player.itemInHand != string.Empty &&
			Check(CoreGame.player.itemInHand) && CheckIndexUse()) {
			// Consumes the carried item: Clear empties the held name, hides the item and saves it
			// as disabled.
			ComplexPick.CP.Clear();
			
			this.State = true;
			this.GetComponent<Collider2D>().enabled = false;
			CoreGame.SaveProfile.SaveXML(this.name, WriteAndReadXML.Parametrs.ColliderOff, Camera.main.GetComponent<GUIHog>().Type_HOG +"_"+ Application.loadedLevelName);
			
			// Enables FullBlock's collider; in the animation branch the OnClicked handler turns it
			// off again.
			GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = true;
			CoreGame.SaveProfile.SaveParam(this.name, "ApplyItem", "State", this.State, Camera.main.GetComponent<GUIHog>().Type_HOG +"_"+ Application.loadedLevelName);
			
			if (!AnimationClip) {
				this.GetComponent<SpriteRenderer>().enabled = true;
				CoreGame.SaveProfile.SaveXML(this.name, WriteAndReadXML.Parametrs.SpriteOn, Camera.main.GetComponent<GUIHog>().Type_HOG +"_"+ Application.loadedLevelName);
			} else {
				AnimatorEdit.OnClicked += new AnimatorEdit.Click(delegate{
					GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = false;
				});
				
				StartCoroutine(AnimatorEdit.FinishAnimation(this.animator.transform, this.PlayClip));
				CoreGame.SaveProfile.SaveAnimationState(this.animator.name, MainClip, Camera.main.GetComponent<GUIHog>().Type_HOG +"_"+ Application.loadedLevelName);
			}
		
			this.GetComponent<HintInScene>().SetActive(false, false);
			bool fullItems = true;
			bool ObjectItems = true;
			// fullItems needs every sibling used, while ObjectItems ignores unused siblings
			// flagged lastApply. For example, with A used and B unused but lastApply, the hints
			// turn on but Ready stays false.
			foreach (ApplyItem apply in this.transform.parent.GetComponentsInChildren(typeof(ApplyItem))) {
				if (!apply.State) {
					fullItems = false;
				}
				
				if (!apply.State && !apply.lastApply) {
					ObjectItems = false;
				}
			}
			if (ObjectItems) foreach(var go in ApplyHints) go.GetComponent<HintInScene>().SetActive(true, true);
			if (fullItems) {
				this.transform.parent.GetComponent<pickItemHog>().Ready = true;
				Camera.main.GetComponent<GUIHog>().UpdateItems();
				CoreGame.SaveProfile.SaveParam(this.transform.parent.name, "pickItemHog", "Ready", this.transform.parent.GetComponent<pickItemHog>().Ready, Camera.main.GetComponent<GUIHog>().Type_HOG +"_"+ Application.loadedLevelName);
			}
		} else {
			if (this.GetComponentInParent<pickItemHog>().InPanel) {
				Camera.main.GetComponent<Message_script>()._messageContent = _askHOG;
			}
		}
	}
	
	private bool Check(string names) {
		foreach(GameObject go in ApplyGameObject) {
			try {
				// Lookups that throw, such as a missing renderer or sprite, are swallowed and that
				// entry is skipped.
				if (go.GetComponent<SpriteRenderer>().sprite.name == names) {
					return true;
				}
			} catch{}
		}
		return false;
	}
}
