/*
 * Runs the ventil sequence in three stages linked through AnimatorEdit.OnClicked. The click saves
 * every end state and starts ventil_rotate. Z1 starts the kotel and strelka animations. Z2
 * releases FullBlock, enables i09_bulb5 and disables Block_door.
 */
using UnityEngine;

public class Click_ventil : MonoBehaviour {
	
	void OnMouseDown() {
		if(Input.GetMouseButtonDown(0)){
			
			GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = true;
			GameObject.Find("zClick_ventil").GetComponent<Collider2D>().enabled = false;
			
			
			// All states are written before any animation plays, so the profile already holds the
			// final state while the animations are still running.
			CoreGame.SaveProfile.SaveXML("zClick_ventil", Application.loadedLevelName);
			CoreGame.SaveProfile.SaveXML("Block_door", Application.loadedLevelName);
			
			GameObject.Find("a09_sewerage_d3").GetComponent<SpriteRenderer>().enabled = true;
			CoreGame.SaveProfile.SaveXML("a09_sewerage_d3", "SpriteOn", Application.loadedLevelName);
			GameObject.Find("a09_sewerage_d1").GetComponent<SpriteRenderer>().enabled = false;
			CoreGame.SaveProfile.SaveXML("a09_sewerage_d1", Application.loadedLevelName);
			
			CoreGame.SaveProfile.SaveAnimationState("ventil_kp1","state_ventil_odet",Application.loadedLevelName);
			CoreGame.SaveProfile.SaveAnimationState("kotel","state_kotel_open",Application.loadedLevelName);
			CoreGame.SaveProfile.SaveAnimationState("strelka","state_strelka_upala",Application.loadedLevelName);
			
			CoreGame.SaveProfile.SaveXML("i09_bulb5", "Collider", Application.loadedLevelName);
			
			AnimatorEdit.OnClicked += Z1;
			StartCoroutine(AnimatorEdit.FinishAnimation(GameObject.Find("ventil_kp1").transform,"ventil_rotate"));
			
		}
	}
	
	private void Z1(){
		// Swapping Z1 for Z2 here sends the next OnClicked raise to Z2, which chains the stages.
		// strelka is started without waiting on it.
		AnimatorEdit.OnClicked -= Z1;
		AnimatorEdit.OnClicked += Z2;
		
		StartCoroutine(AnimatorEdit.FinishAnimation(GameObject.Find("kotel").transform,"open_kotel"));
		AnimatorEdit.StartAnimation(GameObject.Find("strelka").transform,"strelka_upala");
		
	}
	
	private void Z2(){
		GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = false;
		AnimatorEdit.OnClicked -= Z2;
		
		GameObject.Find("i09_bulb5").GetComponent<Collider2D>().enabled = true;
		GameObject.Find("Block_door").GetComponent<Collider2D>().enabled = false;
		
	}
}
