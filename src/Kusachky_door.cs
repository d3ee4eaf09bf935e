using UnityEngine;

public class Kusachky_door : Apply
{

	protected override void Start()
	{
		base.Start();
		// F1 runs when the base Apply reports the first correct use.
		FirstApply += new Apply.Action(F1); // подписка на действие	
	}
	
	void F1()
	{
		//Активация коллайдера на FullBlock
		GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = true;
		
		GameObject.Find("zApply_kusachky").GetComponent<Collider2D>().enabled = false;
		
		// eventPick, 
		GameObject.Find("zone_KP_prach").GetComponent<Collider2D>().enabled = false;
		// Unlocks the next zone and the location on the global map in the save before the
		// animation plays.
		CoreGame.SaveProfile.SaveXML("zone_17", "Collider",Application.loadedLevelName); // включение 
		
		//Подстава для пикчи Шторы
		CoreGame.SaveProfile.SaveXML("zone_KP_prach", Application.loadedLevelName);
		//ifSlot23.cs
		CoreGame.SaveProfile.SaveXML("zKP_prach", Application.loadedLevelName);// для 23-го сундука
		
		CoreGame.SaveProfile.SaveXML("prachechnaya1", "SpriteOn",Application.loadedLevelName); // включение  
		
		// Marks the target location as open on the map so it becomes reachable.
		GlobalMap.GM.GetLocations(GameObject.Find("zone_17").GetComponent<HintChangeScene>().LocationScene).CurState = Location.StateLocation.openActivate;
		
		// - вернуть предмет на место
		StartCoroutine(GameObject.Find(CoreGame.player.currSlot).GetComponent<PickInventory>().GoHome());
		
		// Анимация перепиливания
		AnimatorEdit.OnClicked +=  new AnimatorEdit.Click(Z1);// Конец анимации
		StartCoroutine(AnimatorEdit.FinishAnimation(GameObject.Find("door_prachka").transform, "cut_chain")); //(название анимации)
		
	}
	
	
	void Z1(){ // Конец анимации
		
		// Деактивация коллайдера на FullBlock
		GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = false; 
		
		AnimatorEdit.OnClicked -=  new AnimatorEdit.Click(Z1);
		
		// The live curtain collider turns on only after the chain is cut.
		GameObject.Find("zone_17").GetComponent<Collider2D>().enabled = true; //Активация коллайдера шторы
		
		//закрываем КП 
		StartCoroutine(KP_action.currKP.KP_Close(GlobalConstant.currentOpenedKP,true));
		
		//Звук
		GameObject.Find("prachechnaya1").GetComponent<AudioSource>().Play();
		GameObject.Find("prachechnaya1").GetComponent<SpriteRenderer>().enabled = true;
	}
	
	
	
}
