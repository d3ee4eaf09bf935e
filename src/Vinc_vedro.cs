/*
 * An empty-hand click runs a two-stage sequence. It disables zone_KP_tree, hides vedro_main and
 * saves the zone, collider and Recovery animator states. It then plays prizjok on vinsent29 and a
 * clip on vinsent291 behind FullBlock. On the first AnimatorEdit.OnClicked, C_1 closes the open KP
 * and plays ostrov_move on Recovery. On the second, C_2 unlocks input and switches the zone
 * colliders. Holding an item returns it to its slot instead.
 */
using UnityEngine;
using static CoreGame;

public class Vinc_vedro : MonoBehaviour {
	
	void OnMouseDown(){
		if(Input.GetMouseButtonDown(0)){
			if(player.itemInHand == string.Empty){
				GameObject.Find("zone_KP_tree").GetComponent<Collider2D>().enabled = false; 
				SaveProfile.SaveXML( "zone_KP_tree", Application.loadedLevelName);
				
				SaveProfile.SaveXML( "zKP_tree", Application.loadedLevelName);
				GameObject.Find("vedro_main").GetComponent<SpriteRenderer>().enabled = false;
				SaveProfile.SaveXML( "vedro_main", Application.loadedLevelName);
				SaveProfile.SaveXML( "zone_KP_divan", "Collider", Application.loadedLevelName);
				SaveProfile.SaveXML( "zone_KP_wall", "Collider", Application.loadedLevelName);
				SaveProfile.SaveXML( "zone_KP_gate", "Collider", Application.loadedLevelName);
				SaveProfile.SaveXML( "zone_ask_island", Application.loadedLevelName);
				SaveProfile.SaveAnimationState("Recovery", "ostrov_blizko", Application.loadedLevelName);
				GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = true;
				AnimatorEdit.OnClicked += C_1;
				StartCoroutine(AnimatorEdit.FinishAnimation(GameObject.Find("vinsent29").transform, "prizjok"));
				GameObject.Find("vinsent291").GetComponent<PlayClip>().Play();
			} else {  
				StartCoroutine(GameObject.Find(player.currSlot).GetComponent<PickInventory>().GoHome());
			}	
		}
	}
	
	void C_1() {
		AnimatorEdit.OnClicked -= C_1;
		// C_1 swaps itself for C_2 before starting the second animation, so the next OnClicked
		// reaches C_2 and FullBlock stays enabled across both animations.
		AnimatorEdit.OnClicked += C_2;
		StartCoroutine(KP_action.currKP.KP_Close(GlobalConstant.currentOpenedKP, false));
		StartCoroutine(AnimatorEdit.FinishAnimation(GameObject.Find("Recovery").transform, "ostrov_move"));
	}
	
	void C_2() {
		GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = false;
		AnimatorEdit.OnClicked -= C_2;
		GameObject.Find("zone_KP_divan").GetComponent<Collider2D>().enabled = true; 
		GameObject.Find("zone_KP_wall").GetComponent<Collider2D>().enabled = true; 
		GameObject.Find("zone_KP_gate").GetComponent<Collider2D>().enabled = true; 
		GameObject.Find("zone_ask_island").GetComponent<Collider2D>().enabled = false;
	}		
}
