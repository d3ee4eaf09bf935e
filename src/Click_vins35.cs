/*
 * Takes the hammer from the pipes with empty hands. It saves the pipe zones and hammer sprite as
 * used and adds ico_molotok35 to the saved inventory. It then blocks clicks and plays take_hamer
 * alongside the Tubes1 clip. When AnimatorEdit.OnClicked is raised, Z1 lifts the block, hides the
 * hammer sprite and removes itself.
 */
using UnityEngine;

public class Click_vins35 : MonoBehaviour 
{
	void OnMouseDown()
	{
		if (Input.GetMouseButtonDown(0)) 
		{
			if (CoreGame.player.itemInHand==string.Empty)
			{
				GameObject.Find("zone_KP_truby").GetComponent<Collider2D>().enabled=false;
				CoreGame.SaveProfile.SaveXML("zone_KP_truby",Application.loadedLevelName);
				CoreGame.SaveProfile.SaveXML("zKP_truby",Application.loadedLevelName);
				//отключение названия труб и отключение кликов
				CoreGame.SaveProfile.SaveXML("state_molot",Application.loadedLevelName);
				
				CoreGame.SaveProfile.SaveInventory("ico_molotok35", 1, 1);
				//добавляем в инвентарь ico_molotok35
				GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled=true;//ставим блок кликов
				AnimatorEdit.OnClicked+=Z1;
				StartCoroutine(AnimatorEdit.FinishAnimation(GameObject.Find("Tubes").transform, "take_hamer"));
				//исчезает мистический мусор за окном
				GameObject.Find("Tubes1").GetComponent<PlayClip>().Play();
			}
			else
				StartCoroutine(GameObject.Find(CoreGame.player.currSlot).GetComponent<PickInventory>().GoHome());
		}
	}
	void Z1()
	{
		GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled=false;//убираем блок кликов
		AnimatorEdit.OnClicked-=Z1;
		GameObject.Find("state_molot").GetComponent<SpriteRenderer>().enabled=false;
		// PickItem.OnMouseDown is called before LastPick.OnMouseDown on i36_molotok's object, the
		// same order Halberd_prison uses to put the stone in the hand.
		GameObject.Find("i35_molotok").GetComponent<PickItem>().OnMouseDown();
		GameObject.Find("i35_molotok").GetComponent<LastPick>().OnMouseDown();
	}
}
