/*
 * Runs a pickup sequence on an empty-hand click: it disables two click colliders, records them in
 * the profile, enables FullBlock and plays the take_ptica animation and clip, and Z1 finishes once
 * AnimatorEdit.OnClicked is raised. Holding any item only sends that item back to its slot.
 */
using UnityEngine;

public class Bird_grab : MonoBehaviour {

	void OnMouseDown() {
	   if(!Input.GetMouseButtonDown(0)) return;

	   if(CoreGame.player.itemInHand == string.Empty) { // если ничего не взято в руки 
	      GameObject.Find("zone_KP_balka").GetComponent<Collider2D>().enabled = false;
  	      GameObject.Find("zClick_bird").GetComponent<Collider2D>().enabled = false;
  	      CoreGame.SaveProfile.SaveXML("zone_KP_balka", Application.loadedLevelName);
		  CoreGame.SaveProfile.SaveXML("zKP_balka", Application.loadedLevelName);
		  
		  GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = true;
		  // Subscribed before the animation starts; Z1 removes itself, so each subscription
		  // triggers it once.
		  AnimatorEdit.OnClicked += Z1;
		  StartCoroutine(AnimatorEdit.FinishAnimation(GameObject.Find("take_ptica").transform, "takeptica"));
		  GameObject.Find("take_ptica1").GetComponent<PlayClip>().Play();
	   } else {StartCoroutine(GameObject.Find(CoreGame.player.currSlot).GetComponent<PickInventory>().GoHome());
	   }
	}
	void Z1() {
		GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = false;
		AnimatorEdit.OnClicked -= Z1;
		// Calls the pickup components' click handlers directly, as if i02_ptica itself had been
		// clicked.
		GameObject.Find("i02_ptica").GetComponent<PickItem>().OnMouseDown();
		GameObject.Find("i02_ptica").GetComponent<LastPick>().OnMouseDown();
	}
}
