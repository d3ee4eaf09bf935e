/*
 * An empty-handed click on the second pile disables this zone. It saves the zone, the i25_trans01
 * collider and bumaga1 to bumaga4 as EnabledOff, and plays their clips, with only bumaga1 going
 * through FinishAnimation. Z1 then releases FullBlock and enables i25_trans01. A held item is sent
 * back to its slot.
 */
using UnityEngine;
using static CoreGame;

public class Pap_2 : MonoBehaviour {

	void OnMouseDown()
	{ 
		//если кликнули левой кнопкой мыши (или провели пальцем по экрану)
		if (Input.GetMouseButtonDown(0))
		{
			if(player.itemInHand==string.Empty)
			{
				GetComponent<Collider2D>().enabled = false;
				
				//сохраняем нажим
				SaveProfile.SaveXML(gameObject.name, Application.loadedLevelName);
				SaveProfile.SaveXML("i25_trans01", "Collider", Application.loadedLevelName);

				SaveProfile.SaveXML("bumaga1", "EnabledOff", Application.loadedLevelName);
				SaveProfile.SaveXML("bumaga2", "EnabledOff", Application.loadedLevelName);
				SaveProfile.SaveXML("bumaga3", "EnabledOff", Application.loadedLevelName);
				SaveProfile.SaveXML("bumaga4", "EnabledOff", Application.loadedLevelName);
				
				GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = true;
				
				AnimatorEdit.OnClicked+=Z1;
				StartCoroutine(AnimatorEdit.FinishAnimation(GameObject.Find("bumaga1").transform, "bumaga1"));
				AnimatorEdit.StartAnimation(GameObject.Find("bumaga2").transform,"bumaga2");
				AnimatorEdit.StartAnimation(GameObject.Find("bumaga3").transform,"bumaga3");
				AnimatorEdit.StartAnimation(GameObject.Find("bumaga4").transform,"bumaga4");
				
			}else
			{
				//кладем на место иначе
				StartCoroutine(GameObject.Find(player.currSlot).GetComponent<PickInventory>().GoHome());
			}
		}
	}
	
	void Z1()
	{
		GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = false;
		// Z1 removes itself from OnClicked, so a later raise from another clip does not re-enable
		// i25_trans01 or turn FullBlock off again.
		AnimatorEdit.OnClicked-=Z1;
		
		GameObject.Find("i25_trans01").GetComponent<Collider2D>().enabled = true;
	}
}
