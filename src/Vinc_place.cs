using UnityEngine;

public class Vinc_place : MonoBehaviour 
{
	/// <summary>
	/// Empty hands only: this removes Bratavan, closes his question zones, opens the mystic question
	/// and the revolver zone, then closes the close-up.
	/// </summary>
	void OnMouseDown()
	{
		if (Input.GetMouseButtonDown(0)) 
		{
			if (CoreGame.player.itemInHand==string.Empty)
			{
				gameObject.GetComponent<Collider2D>().enabled=false;
				GameObject.Find("Oskvinsent").SetActive(false);//выключаем осквинсента
				GameObject.Find("Vins").SetActive(false);//выключаем самого Винсента
				CoreGame.SaveProfile.SaveXML("Vins","EnabledOff",Application.loadedLevelName);
				//выключаем зоны клика и вопросов на Войде

				GameObject.Find("zone_KP_bratavan").GetComponent<Collider2D>().enabled=false;
				CoreGame.SaveProfile.SaveXML("zone_KP_bratavan",Application.loadedLevelName);
				GameObject.Find("zone_ask_mist").GetComponent<Collider2D>().enabled=false;
				CoreGame.SaveProfile.SaveXML("zone_ask_mist",Application.loadedLevelName);

				GameObject.Find("zone_ask_bak").GetComponent<Collider2D>().enabled=false;
				CoreGame.SaveProfile.SaveXML("zone_ask_bak",Application.loadedLevelName);

				GameObject.Find("zone_ask_mist1").GetComponent<Collider2D>().enabled=true;
				CoreGame.SaveProfile.SaveXML("zone_ask_mist1","Collider",Application.loadedLevelName);
				//включаем мистический вопрос

				GameObject.Find("zApply_rev").GetComponent<Collider2D>().enabled=true;
				CoreGame.SaveProfile.SaveXML("zApply_rev","Collider",Application.loadedLevelName);

				// This flag is cleared again by Click_demonclip when the player leaves for scene
				// 36.
				GlobalConstant._Bratavan=true;
				StartCoroutine(KP_action.currKP.KP_Close(GlobalConstant.currentOpenedKP,false));
			}
			else
				StartCoroutine(GameObject.Find(CoreGame.player.currSlot).GetComponent<PickInventory>().GoHome());
		}
	}
}
