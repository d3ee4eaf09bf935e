/*
 * A left click with empty hands moves the game to scene36. It saves this zone as used, the current
 * scene, diary page34 and Vins's sitting state. It sets scene36 as the current location, then
 * plays a movie whose end loads scene36. Holding an item starts GoHome on the current slot
 * instead.
 */
using UnityEngine;

public class Click_demonclip : MonoBehaviour 
{
	void OnMouseDown()
	{
		if (Input.GetMouseButtonDown(0)) 
		{
			if (CoreGame.player.itemInHand==string.Empty)
			{
				gameObject.GetComponent<Collider2D>().enabled=false;
				CoreGame.SaveProfile.SaveXML(gameObject.name,Application.loadedLevelName);
				CoreGame.SaveProfile.SaveCurrentScenes("scene36");		
				BaseDiary.BD.SaveDiary("page34","State_1");
				GlobalMap.GM.CurrentLocation=GlobalMap.GM.GetLocations("scene36");
				GlobalMap.GM.HideLocation("scene36");

				CoreGame.SaveProfile.SaveXML("state_mistik","SpriteOn",Application.loadedLevelName);
				CoreGame.SaveProfile.SaveAnimationState("Vins","vins_tusit",Application.loadedLevelName);
				//Проигрывание анимации со вставанием Винса, включение демона
				SpriteRenderer TMP=GameObject.Find("FullBlock").GetComponent<SpriteRenderer>();//прозрачие блок
				// White with alpha 1 makes the FullBlock sprite fully opaque.
				TMP.color=new Color(1,1,1,1);//постепенно включаем
				// The load handler is added before Play is called, so it is in place when
				// EventFinishMovie is raised.
				GameObject.Find("Movies").GetComponent<Movie>().EventFinishMovie+=delegate()
				{Application.LoadLevel("scene36");};
				GameObject.Find("Movies").GetComponent<Movie>().Play();
				// Vinc_place sets this flag back to true.
				GlobalConstant._Bratavan=false;
			}
			else
				StartCoroutine(GameObject.Find(CoreGame.player.currSlot).GetComponent<PickInventory>().GoHome());
		}
	}
}
