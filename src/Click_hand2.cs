/*
 * Toggles a two-state puzzle piece that cross-fades between the sprites hand1 and hand2. A left
 * click with empty hands flips hand2_pos, enables FullBlock for the length of the fade and starts
 * Z1 or Z2. When a fade finishes, FullBlock is disabled and the shared solve condition across the
 * head, both legs and both hands is tested. If it holds, Z3 closes the open KP, reveals and hides
 * the linked scene objects, opens scene22 and saves each change.
 */
using UnityEngine;
using System.Collections;

public class Click_hand2 : MonoBehaviour {
	
	/// <summary>
	/// Public field read by name-based lookups in every puzzle component's solve check; true leaves
	/// hand2 showing and false leaves hand1 showing.
	/// </summary>
	public bool hand2_pos;
	public bool Hand2_pos {
		get {
			return hand2_pos;
		}
		set {
			hand2_pos = value;
		}
	}
	public Click_hand2() {}
	
	void OnMouseDown() {
	    if (Input.GetMouseButtonDown(0)) {
	  // A held item blocks the toggle; its slot object's PickInventory.GoHome coroutine is started
	  // here instead.
	  if(CoreGame.player.itemInHand==string.Empty){
	      GetComponent<AudioSource>().Play();
	      // The flag is set before the fade, so the check after the fade counts this move.
	      if (!Hand2_pos) {
	                Hand2_pos = true;
	        GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = true;
	        StartCoroutine("Z1");
	      } else {
			            Hand2_pos = false;	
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
		// i starts at 1 and drops by Time.deltaTime per frame until it reaches 0 or less, about
		// one second. hand1 darkens and turns transparent while hand2 does the reverse.
		SpriteRenderer sp1 = GameObject.Find("hand1").GetComponent<SpriteRenderer>();
		SpriteRenderer sp2 = GameObject.Find("hand2").GetComponent<SpriteRenderer>();
		float i = 1;
  		while (i > 0){
			i -= Time.deltaTime * 1;
    		sp1.color = new Color (i,i,i,i);
    		sp2.color = new Color (1-i,1-i,1-i,1-i);
    		yield return true;			
		}
        // Only whichever piece completes the pattern reaches Z3: head at 2, and both leg flags and
        // both hand flags true.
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
		// This is the reverse of Z1: hand2 fades out and hand1 fades in.
		SpriteRenderer sp1 = GameObject.Find("hand2").GetComponent<SpriteRenderer>();
		SpriteRenderer sp2 = GameObject.Find("hand1").GetComponent<SpriteRenderer>();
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
    yield return null;
    // After a one-frame wait, the open KP is closed, zone_22 is enabled and marked ready, scene22
    // becomes openActivate, and the sprite changes are applied. Each change is saved with SaveXML
    // under the current level name.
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
