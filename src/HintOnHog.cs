/*
 * Hint whose click handler is overridden to do nothing.
 */
using UnityEngine;

public class HintOnHog : HintInScene {
	
	public override void OnMouseDown() {
	}
}
