/*
 * Clicking this object disables its collider and cancels the part currently being dragged.
 */
using UnityEngine;

public class CanselMove : MonoBehaviour {
	
	private void OnMouseDown () {
		GetComponent<Collider2D>().enabled = false;
		MoveItem.currMoveItem.CanselItem();
	}
	
}
