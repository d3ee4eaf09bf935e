/*
 * Toggles a two-state leg piece of a puzzle that cross-fades between the sprites leg1 and leg3. A
 * left click with empty hands flips leg1_pos, enables FullBlock and starts Z1 or Z2. Once a fade
 * completes, FullBlock is disabled and the shared solve condition is checked across the head, legs
 * and hands. If it holds, Z3 closes the open KP, reveals and hides scene objects, unlocks scene22
 * and saves every change.
 */
using UnityEngine;
using System.Collections;

public class Click_leg1 : MonoBehaviour {
	
	/// <summary>
	/// Read directly by the solve checks in all puzzle components; true leaves leg3 faded in and
	/// false leaves leg1 faded in.
	/// </summary>
	public bool leg1_pos;
	public bool Leg1_pos {
		get {
			return leg1_pos;
		}
		set {
			leg1_pos = value;
		}
	}
	public  Click_leg1() {}
	
	void OnMouseDown() {
	    if (Input.GetMouseButtonDown(0)) {
	  // When an item is held, it is returned through its slot's GoHome coroutine and the leg is
	  // not toggled.
	  if(CoreGame.player.itemInHand==string.Empty){
	            GetComponent<AudioSource>().Play();
	      // The toggle comes before the fade, so the check at the fade's end includes this move.
	      if (!Leg1_pos) {
	                Leg1_pos = true;
	        GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = true;
	        StartCoroutine("Z1");
	      } else {
			            Leg1_pos = false;
				GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = true;
	        StartCoroutine("Z2");
	      }	    
	  }else{
	            StartCoroutine(GameObject.Find(CoreGame.player.currSlot).GetComponent<PickInventory>().GoHome());
	  }
		}		
	}
	
	// PLAY ANIMATION 1 -> 3
  	IEnumerator Z1() {
    // leg1 fades out and leg3 fades in as i falls from 1 by Time.deltaTime per frame, taking about
    // one second.
    SpriteRenderer sp1 = GameObject.Find("leg1").GetComponent<SpriteRenderer>();
	SpriteRenderer sp2 = GameObject.Find("leg3").GetComponent<SpriteRenderer>();
	float i = 1;
  	while (i > 0){
		i -= Time.deltaTime * 1;
   		sp1.color = new Color (i,i,i,i);
   		sp2.color = new Color (1-i,1-i,1-i,1-i);
   		yield return true;			
	}
            // FullBlock is released only after the fade. Z3 runs only when the head is at 2 and
            // all four limb flags are true.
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
	
	// PLAY ANIMATION 3 -> 1
  	IEnumerator Z2() {
    // This is the reverse of Z1: leg3 fades out and leg1 fades in.
    SpriteRenderer sp1 = GameObject.Find("leg3").GetComponent<SpriteRenderer>();
	SpriteRenderer sp2 = GameObject.Find("leg1").GetComponent<SpriteRenderer>();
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
	// Waits one frame, then applies the solved state; each change is stored through SaveXML under
	// the object name and the loaded level.
	yield return null;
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
