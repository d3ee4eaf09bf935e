/*
 * Toggles one two-state puzzle piece on left click, cross-fading between the sprites hand3 and
 * hand4 and then checking whether the whole puzzle is solved. OnMouseDown flips hand1_pos, turns
 * on the FullBlock collider and starts Z1 or Z2. Each fade turns FullBlock off when it ends and
 * then tests a condition shared with the head, leg and hand components. When that condition holds,
 * Z3 applies the solved-state changes to the scene and saves them.
 */
using UnityEngine;
using System.Collections;

public class Click_hand1 : MonoBehaviour {
	
	/// <summary>
	/// Public so the solve checks in other components can read it directly; true leads to Z1, which
	/// leaves hand4 faded in, and false leads to Z2, which leaves hand3 faded in.
	/// </summary>
	public bool hand1_pos;
	public bool Hand1_pos {
		get {
			return hand1_pos;
		}
		set {
			hand1_pos = value;
		}
	}
	public Click_hand1() {}
	
	void OnMouseDown() {
	    if (Input.GetMouseButtonDown(0)) {
	  // A click made while holding an inventory item toggles nothing and plays no sound; it sends
	  // the item in the current slot back through its GoHome coroutine, which runs on this
	  // component.
	  if(CoreGame.player.itemInHand==string.Empty){
	            GetComponent<AudioSource>().Play();
	      // The flag is flipped before the fade starts, so the solve check at the end of the fade
	      // already sees the new position.
	      if (!Hand1_pos) {
	                Hand1_pos = true;
	        GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = true;
	        StartCoroutine("Z1");
	      } else {
			            Hand1_pos = false;	
				GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = true;
	        StartCoroutine("Z2");
	      }		    
	  }else{
	            StartCoroutine(GameObject.Find(CoreGame.player.currSlot).GetComponent<PickInventory>().GoHome());
	  }
		}		
	}
	
	// PLAY ANIMATION
  	IEnumerator Z1() {
		// i falls from 1 by Time.deltaTime each frame, so the cross-fade lasts about one second,
		// or about 60 frames at 60 fps. Colour and alpha move together: sp1 goes towards 0 and sp2
		// towards 1.
		SpriteRenderer sp1 = GameObject.Find("hand3").GetComponent<SpriteRenderer>();
		SpriteRenderer sp2 = GameObject.Find("hand4").GetComponent<SpriteRenderer>();
		float i = 1;
  		while (i > 0){
			i -= Time.deltaTime * 1;
    		sp1.color = new Color (i,i,i,i);
    		sp2.color = new Color (1-i,1-i,1-i,1-i);
    		yield return true;			
		}
        // FullBlock stays enabled for the whole fade and is switched off only here. The solve
        // needs the head at 2 and every leg and hand flag true, all read by object name.
        GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = false;
    if (GameObject.Find("zone_click_head").GetComponent<Click_head>().Head_pos==2 && 
		GameObject.Find("zone_click_leg1").GetComponent<Click_leg1>().leg1_pos && 
		GameObject.Find("zone_click_leg2").GetComponent<Click_leg2>().leg2_pos && 
		GameObject.Find("zone_click_hand1").GetComponent<Click_hand1>().hand1_pos && 
		GameObject.Find("zone_click_hand2").GetComponent<Click_hand2>().hand2_pos)
    {
      StartCoroutine("Z3");
    }
  	}//Play animation
	
	// PLAY ANIMATION
  	IEnumerator Z2() {
		// This is the mirror of Z1: hand4 fades out and hand3 fades in, over the same one-second
		// timing.
		SpriteRenderer sp1 = GameObject.Find("hand4").GetComponent<SpriteRenderer>();
		SpriteRenderer sp2 = GameObject.Find("hand3").GetComponent<SpriteRenderer>();
		float i = 1;
  		while (i > 0){
			i -= Time.deltaTime * 1;
    		sp1.color = new Color (i,i,i,i);
    		sp2.color = new Color (1-i,1-i,1-i,1-i);
    		yield return true;			
		}
        GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = false;
    if (GameObject.Find("zone_click_head").GetComponent<Click_head>().Head_pos==2 && 
		GameObject.Find("zone_click_leg1").GetComponent<Click_leg1>().leg1_pos && 
		GameObject.Find("zone_click_leg2").GetComponent<Click_leg2>().leg2_pos && 
		GameObject.Find("zone_click_hand1").GetComponent<Click_hand1>().hand1_pos && 
		GameObject.Find("zone_click_hand2").GetComponent<Click_hand2>().hand2_pos)
    {
      StartCoroutine("Z3");
    }
  	}//Play animation
	
  IEnumerator Z3() {
	// Waits one frame before the solved state is applied.
	yield return null;
    // Each scene change below is paired with a SaveXML call keyed by object name and the loaded
    // level name, so the solved layout is stored in the profile as well as shown.
    StartCoroutine(KP_action.currKP.KP_Close(GlobalConstant.currentOpenedKP, true));
    GameObject.Find("a21_sklepopen").GetComponent<AudioSource>().Play();		
	Destroy(GameObject.Find("zHint_click"));
	CoreGame.SaveProfile.SaveXML("zHint_click", Application.loadedLevelName);
	GameObject.Find("zone_KP_skeletons").GetComponent<Collider2D>().enabled = false;
	CoreGame.SaveProfile.SaveXML("zone_KP_skeletons", Application.loadedLevelName);	
	CoreGame.SaveProfile.SaveXML("zone_22", "Collider", Application.loadedLevelName);
	GameObject.Find("zone_22").GetComponent<Collider2D>().enabled = true;
	GlobalMap.GM.GetLocations("scene22").CurState = Location.StateLocation.openActivate;
	GameObject.Find("zone_22").GetComponent<HintChangeScene>().Ready = true;
	GameObject.Find("zone_22").GetComponent<HintChangeScene>().State = true;
	CoreGame.SaveProfile.SaveXML("a21_sklepopen", "SpriteOn", Application.loadedLevelName);	
	GameObject.Find("a21_sklepopen").GetComponent<SpriteRenderer>().enabled = true;
	CoreGame.SaveProfile.SaveXML("starte_skel1", "SpriteOn", Application.loadedLevelName);
	GameObject.Find("starte_skel1").GetComponent<SpriteRenderer>().enabled = true;
	GameObject.Find("a21_starte_skel2").SetActive(false);	
	CoreGame.SaveProfile.SaveXML("a21_starte_skel2", "EnabledOff", Application.loadedLevelName);
  } // Z3	
}
