/*
 * A left click with an empty hand locks input with FullBlock and disables this collider. It
 * enables and saves the zApply_dnoklesh and p29_shipcu colliders, saves StateEnd as ClipPap's
 * animator state, then plays StatePlay. C_1 deactivates mexa when AnimatorEdit.OnClicked fires. A
 * click while holding an item sends that item back to its slot instead.
 */
using UnityEngine;
using static CoreGame;

public class Gorn_mech : MonoBehaviour {

	public GameObject ClipPap;
	public string StatePlay;	
	public string StateEnd;
	
	
	void OnMouseDown(){
		// OnMouseDown fires for this collider, and GetMouseButtonDown(0) limits the action to the
		// frame the left button went down.
		if(Input.GetMouseButtonDown(0)){
			if(player.itemInHand == string.Empty){
							
				GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = true;
				AnimatorEdit.OnClicked += C_1;
							
				// запект дно
				GetComponent<Collider2D>().enabled = false; 
				GameObject.Find("zApply_dnoklesh").GetComponent<Collider2D>().enabled = true; 
				SaveProfile.SaveXML("zApply_dnoklesh", "Collider", Application.loadedLevelName);
	
				GameObject.Find("p29_shipcu").GetComponent<Collider2D>().enabled = true; 
				SaveProfile.SaveXML("p29_shipcu", "Collider", Application.loadedLevelName);
	
				SaveProfile.SaveXML("mexa", "EnabledOff", Application.loadedLevelName);
				// запомнить для этой сцены текущий клик
				SaveProfile.SaveXML(name, Application.loadedLevelName);
				// Сохраняем последнее состояние аниматора объекта		
				SaveProfile.SaveAnimationState(ClipPap.name, StateEnd, Application.loadedLevelName);
				// запускаем анимацию
				StartCoroutine(AnimatorEdit.FinishAnimation(ClipPap.transform, StatePlay));	
			} else {  
				StartCoroutine(GameObject.Find(player.currSlot).GetComponent<PickInventory>().GoHome());
			}	
		}
	}
	
	void C_1() {
		GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = false;
		AnimatorEdit.OnClicked -= C_1;
		GameObject.Find("mexa").SetActive(false);
	}	
}
