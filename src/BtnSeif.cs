/*
 * Hover shows this object's sprite, and press or exit hides it. Every release reports s and Number
 * to HogSeif.HS.DownButton, but the sound plays and the sprite returns only if the pointer is
 * still over the object.
 */
using UnityEngine;

public class BtnSeif : MonoBehaviour {
	public Sprite s;
	public int Number;
	bool onBtn;

	void OnMouseEnter(){
		onBtn = true;
		GetComponent<SpriteRenderer> ().enabled = true;
	}
	void OnMouseExit(){
		onBtn = false;
		GetComponent<SpriteRenderer> ().enabled = false;
	}
	void OnMouseUp(){
		HogSeif.HS.DownButton(s, Number);
		
		if (onBtn){
			GetComponentInParent<AudioSource>().Play();
			GetComponent<SpriteRenderer> ().enabled = true;
				}
	}
	void OnMouseDown(){
		GetComponent<SpriteRenderer> ().enabled = false;
	}
}
