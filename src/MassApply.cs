/*
 * Lets one target accept several items, each tied to its own animation. The held item's name is
 * matched against each entry's needItem sprite, and the matching entry's clip is played and its
 * finish clip saved. Marking the target used, the collider, FullBlock and the saves follow the
 * same profile key. The parent's Ready is set once every sibling MassApply is used.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public class MassApply : apply {
	[Serializable]
	public class MA
	{
		public Animator animator;
		public string nameClip;
		public string finishClip;
		public GameObject needItem;
	}

	private string _askHOG;
	public string _askHOG_ID;
	public List<GameObject> ApplyHints;
	
	public List<MA> massApplys;
	
	private void Start () {
		_askHOG = CoreGame.WRX.GetStringByID(_askHOG_ID);
	}
	
	private void OnMouseDown() {
		// Check returns the index of the first entry whose needItem sprite has the held item's
		// name, or -1; it runs once to test and again to get the index.
		if (!State && CoreGame.player.itemInHand != string.Empty && Check(CoreGame.player.itemInHand) != -1 && CheckIndexUse()) {
			int i = Check(CoreGame.player.itemInHand);
			ComplexPick.CP.Clear();
			this.State = true;
			this.GetComponent<Collider2D>().enabled = false;
			CoreGame.SaveProfile.SaveXML(this.name, WriteAndReadXML.Parametrs.ColliderOff, Camera.main.GetComponent<GUIHog>().Type_HOG +"_"+ Application.loadedLevelName);
			
			GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = true;
			CoreGame.SaveProfile.SaveParam(this.name, "MassApply", "State", this.State, Camera.main.GetComponent<GUIHog>().Type_HOG +"_"+ Application.loadedLevelName);
			
			// onClick is declared before it is assigned so the delegate can unsubscribe itself,
			// making the FullBlock release happen once.
			AnimatorEdit.Click onClick = null;
			onClick = new AnimatorEdit.Click(delegate{
				GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = false;
				AnimatorEdit.OnClicked -= onClick;
			});
			AnimatorEdit.OnClicked += onClick;
			
			StartCoroutine(AnimatorEdit.FinishAnimation(massApplys[i].animator.transform, massApplys[i].nameClip));
			CoreGame.SaveProfile.SaveAnimationState(massApplys[i].animator.name, massApplys[i].finishClip, Camera.main.GetComponent<GUIHog>().Type_HOG +"_"+ Application.loadedLevelName);
			
		
			this.GetComponent<HintInScene>().SetActive(false, false);
			bool fullItems = true;
			// All MassApply components under the parent, including this one, must be used before
			// Ready is set.
			foreach (MassApply apply in transform.parent.GetComponentsInChildren(typeof(MassApply))) {
				if (!apply.State) {
					fullItems = false;
				}
			}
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
	
	private int Check(string names) {
		for(int i = 0; i < massApplys.Count; i++) {
			try {
				// A needItem without a renderer or sprite throws; the error is swallowed and that
				// entry is skipped.
				if (massApplys[i].needItem.GetComponent<SpriteRenderer>().sprite.name == names) {
					return i;
				}
			} catch {}
		}
		return -1;
	}
}
