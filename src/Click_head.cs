/*
 * Cycles a three-state head piece of a puzzle through positions 1, 2 and 3 on each left click.
 * Each step cross-fades one head sprite into another in Z1, Z2 or Z3, with FullBlock enabled until
 * the fade ends. Every fade then checks the solve condition shared with the leg and hand
 * components, which needs this head at position 2 and all four limb flags true. On success, Z4
 * closes the open KP, changes and saves the linked scene objects and opens scene22.
 */
using UnityEngine;
using System.Collections;

public class Click_head : MonoBehaviour {
	
	/// <summary>
	/// Starts at 1 and steps 1 to 2 to 3 and back to 1. Only 2 counts toward the solve; a value
	/// outside 1 to 3 matches no branch, so a click then only plays the sound.
	/// </summary>
	public int Head_pos=1;
	
	void OnMouseDown() {
	    if (Input.GetMouseButtonDown(0)) {
	  // A held item is sent back with its slot's GoHome coroutine instead of the head being
	  // turned.
	  if(CoreGame.player.itemInHand==string.Empty){
	      GetComponent<AudioSource>().Play();
	      // Head_pos is advanced before its fade starts, so the solve check after the fade reads
	      // the new position. For example, a click at 1 sets 2 and runs Z1.
	      if (Head_pos == 1) {
	                Head_pos = 2;
	        GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = true;
	        StartCoroutine("Z1");
	      } else if (Head_pos == 2) {
	                Head_pos = 3;
	        GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = true;
	        StartCoroutine("Z2");
	      } else if (Head_pos == 3) {
	                Head_pos = 1;
	        GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = true;
	        StartCoroutine("Z3");
	      }
	  }else{
	            StartCoroutine(GameObject.Find(CoreGame.player.currSlot).GetComponent<PickInventory>().GoHome());
	  }
		}		
	}
	
	// PLAY ANIMATION 2 -> 1
  	IEnumerator Z1() {
		// This fade runs on the 1 to 2 step: head2 fades out and head1 fades in. i falls from 1 by
		// Time.deltaTime per frame, about one second in total.
		SpriteRenderer sp1 = GameObject.Find("head2").GetComponent<SpriteRenderer>();
		SpriteRenderer sp2 = GameObject.Find("head1").GetComponent<SpriteRenderer>();
		float i = 1;
  		while (i > 0){
			i -= Time.deltaTime * 1;
    		sp1.color = new Color (i,i,i,i);
    		sp2.color = new Color (1-i,1-i,1-i,1-i);
    		yield return true;			
		}
        // The solve check reads this component again through zone_click_head rather than using
        // this instance's field.
        GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = false;
    if (GameObject.Find("zone_click_head").GetComponent<Click_head>().Head_pos==2 && 
		GameObject.Find("zone_click_leg1").GetComponent<Click_leg1>().leg1_pos && 
		GameObject.Find("zone_click_leg2").GetComponent<Click_leg2>().leg2_pos && 
		GameObject.Find("zone_click_hand1").GetComponent<Click_hand1>().hand1_pos && 
		GameObject.Find("zone_click_hand2").GetComponent<Click_hand2>().hand2_pos)
    {
      StartCoroutine("Z4");
    }
  	}//Play animation	
	
	// PLAY ANIMATION 1 -> 3
  	IEnumerator Z2() {
		// This fade runs on the 2 to 3 step: head1 fades out and head3 fades in.
		SpriteRenderer sp1 = GameObject.Find("head1").GetComponent<SpriteRenderer>();
		SpriteRenderer sp2 = GameObject.Find("head3").GetComponent<SpriteRenderer>();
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
      StartCoroutine("Z4");
    }
  	}//Play animation	
	
	// PLAY ANIMATION 3 -> 2
  	IEnumerator Z3() {
		// This fade runs on the 3 to 1 step: head3 fades out and head2 fades in.
		SpriteRenderer sp1 = GameObject.Find("head3").GetComponent<SpriteRenderer>();
		SpriteRenderer sp2 = GameObject.Find("head2").GetComponent<SpriteRenderer>();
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
      StartCoroutine("Z4");
    }
  	}//Play animation	
  	
  /// <summary>
  /// The completion routine is Z4 here because Z1 to Z3 are the fades; its body matches the other
  /// pieces' completion routines.
  /// </summary>
  IEnumerator Z4() {
    yield return null;
    // It closes the open KP, then pairs each scene change with a SaveXML call keyed by object name
    // and the loaded level name.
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
  } // Z4
}
