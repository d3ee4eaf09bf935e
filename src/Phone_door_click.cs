/*
 * With an empty hand, a left click locks input with FullBlock, disables this collider, and enables
 * and saves the i30_gaika1 collider. It saves the bydka door sprites and this click, then plays
 * StatePlay on ClipPap after saving StateEnd. C_1 swaps the door sprites when
 * AnimatorEdit.OnClicked fires. Holding an item sends it back to its slot instead.
 */
using UnityEngine;
using static CoreGame;

public class Phone_door_click : MonoBehaviour {

	public GameObject ClipPap;
	public string StatePlay;	
	public string StateEnd;

	void OnMouseDown(){
		if(Input.GetMouseButtonDown(0)){
			if(player.itemInHand == string.Empty){
				// запект двери
				GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = true;
				AnimatorEdit.OnClicked += C_1;
				// With this collider disabled, OnMouseDown no longer fires here, so a second click
				// cannot restart the sequence.
				GetComponent<Collider2D>().enabled = false; 
				GameObject.Find("i30_gaika1").GetComponent<Collider2D>().enabled = true; 
				SaveProfile.SaveXML("i30_gaika1", "Collider", Application.loadedLevelName);
				SaveProfile.SaveXML( "bydka_door_open", "SpriteOn", Application.loadedLevelName);
				SaveProfile.SaveXML( "bydka_door_close", "SpriteOff", Application.loadedLevelName);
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
		GameObject.Find("bydka_door_open").GetComponent<SpriteRenderer>().enabled = true;
		GameObject.Find("bydka_door_close").GetComponent<SpriteRenderer>().enabled = false;
	}		
}
