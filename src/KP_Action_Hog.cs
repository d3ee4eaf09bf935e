/*
 * Stays active only when its state matches Type_HOG; each click adds handlers that refresh panel
 * colours on opening and full close.
 */
using UnityEngine;

public class KP_Action_Hog : KP_action {
	
	public State state;
	public enum State {First, Second}
	protected override void Start () {
		base.Start();
		if (Camera.main.GetComponent<GUIHog>().Type_HOG != state.ToString()) this.gameObject.SetActive(false);
	}
	
	public override void OnMouseDown() {
		eventFullClose += delegate {Camera.main.GetComponent<GUIHog>().UpdateItems();};
		eventOpenKP += delegate {Camera.main.GetComponent<GUIHog>().UpdateItems();};
		base.OnMouseDown();
	}
}
