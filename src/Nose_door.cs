using UnityEngine;

public class Nose_door : Apply
{

	protected override void Start()
	{
		base.Start();
		// F1 runs on the first correct use, through Apply.
		FirstApply += new Apply.Action(F1); // подписка на действие	
	}
	
	void F1()
	{
		//Активация коллайдера на FullBlock
		GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = true;
		
		GameObject.Find("zApply_nosekotel").GetComponent<Collider2D>().enabled = false;
		
		// Unlike the other scripts, the next zone is enabled at once, not in the callback.
		GameObject.Find("zone_16").GetComponent<Collider2D>().enabled = true;// eventPick, 
		
		GameObject.Find("zone_KP_kotel").GetComponent<Collider2D>().enabled = false;
		
		//Подстава для пикчи Котельной Кнопок
		CoreGame.SaveProfile.SaveXML("zone_KP_kotel", Application.loadedLevelName);
		
		//ifSlot23.cs
		CoreGame.SaveProfile.SaveXML("zKP_kotel", Application.loadedLevelName);// для 23-го сундука
		CoreGame.SaveProfile.SaveXML("zone_16", "Collider", Application.loadedLevelName); // включение 
		CoreGame.SaveProfile.SaveXML("kotelnaya1", "SpriteOn",Application.loadedLevelName); // включение 
		
		// Opens the next location on the global map right away.
		GlobalMap.GM.GetLocations(GameObject.Find("zone_16").GetComponent<HintChangeScene>().LocationScene).CurState = Location.StateLocation.openActivate;
			
		GameObject.Find(CoreGame.player.currSlot).GetComponent<PickInventory>().CleanInventory();// чистит инвентарь
		
		// Анимация перепиливания
		AnimatorEdit.OnClicked +=  new AnimatorEdit.Click(Z1);// Конец анимации
		StartCoroutine(AnimatorEdit.FinishAnimation(GameObject.Find("morda").transform, "nose_to_place")); //(название анимации)
		
	}
	
	void Z1()
	{ // Конец анимации
		
		// Деактивация коллайдера на FullBlock
		GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = false; 
		
		AnimatorEdit.OnClicked -=  new AnimatorEdit.Click(Z1);
		
		// Starting the second dialog ends in Events_15.Z2, which closes the panel and shows the
		// boiler room.
		GameObject.Find("SecondDial15kotel").GetComponent<Dialog>().OnMouseDown();// обработчика диалога

	}
	
	
	
}
