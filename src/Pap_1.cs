/*
 * An empty-handed click on the papers disables this zone. It saves the zone, the zClick_pap2
 * collider and five bumaga objects as EnabledOff, then plays their clips. Z1 then releases
 * FullBlock and enables zClick_pap2. A held item is sent back to its slot.
 */
using UnityEngine;

using static CoreGame;

public class Pap_1 : MonoBehaviour {

	void OnMouseDown()
	{ 
		//если кликнули левой кнопкой мыши (или провели пальцем по экрану)
		if (Input.GetMouseButtonDown(0))
		{
			
			if(player.itemInHand==string.Empty)
			{
				GetComponent<Collider2D>().enabled = false;
				SaveProfile.SaveXML(gameObject.name, Application.loadedLevelName);
				SaveProfile.SaveXML("zClick_pap2", "Collider", Application.loadedLevelName);
				SaveProfile.SaveXML("bumaga", "EnabledOff", Application.loadedLevelName);
				SaveProfile.SaveXML("bumaga5", "EnabledOff", Application.loadedLevelName);
				SaveProfile.SaveXML("bumaga7", "EnabledOff", Application.loadedLevelName);
				SaveProfile.SaveXML("bumaga8", "EnabledOff", Application.loadedLevelName);
				SaveProfile.SaveXML("bumaga9", "EnabledOff", Application.loadedLevelName);
				
				GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = true;
				
				// Z1 is subscribed before the clip coroutine starts, so an OnClicked raised as
				// soon as it runs still reaches Z1.
				AnimatorEdit.OnClicked+=Z1;
				// Only bumaga's clip goes through the FinishAnimation coroutine; bumaga5 to
				// bumaga9 are started with plain StartAnimation calls.
				StartCoroutine(AnimatorEdit.FinishAnimation(GameObject.Find("bumaga").transform, "bumaga"));
				AnimatorEdit.StartAnimation(GameObject.Find("bumaga5").transform,"bumaga5");
				AnimatorEdit.StartAnimation(GameObject.Find("bumaga7").transform,"bumaga7");
				AnimatorEdit.StartAnimation(GameObject.Find("bumaga8").transform,"bumaga8");
				AnimatorEdit.StartAnimation(GameObject.Find("bumaga9").transform,"bumaga9");

				
			}else
			{
				StartCoroutine(GameObject.Find(player.currSlot).GetComponent<PickInventory>().GoHome());
			}
		}
	}
	
	void Z1()
	{
		GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = false;
		AnimatorEdit.OnClicked-=Z1;
		
		GameObject.Find("zClick_pap2").GetComponent<Collider2D>().enabled = true;
	}
}
