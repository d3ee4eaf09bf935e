using UnityEngine;

public class Vedro_kolodec : Apply
{
	protected override void Start()
	{
		base.Start();
		// F1 runs on the first correct use.
		FirstApply += new Apply.Action(F1); // подписка на действие	
	}
	
	void F1()
	{
		//Активация коллайдера на FullBlock
		GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = true;
		
		GameObject.Find("zApply_vedro").GetComponent<Collider2D>().enabled = false;
		// The rope zone is saved as the next step; its live collider waits for Z1.
		CoreGame.SaveProfile.SaveXML("zApply_verevka", "Collider",Application.loadedLevelName); // включение 
		CoreGame.SaveProfile.SaveXML("zApply_vedro", Application.loadedLevelName);
		
		CoreGame.SaveProfile.SaveXML("kolodec", "SpriteOn", Application.loadedLevelName); // Отображаем
		// Sprite enabled both live and in the save so they match.
		GameObject.Find("kolodec").GetComponent<SpriteRenderer>().enabled=true;
		
		GameObject.Find(CoreGame.player.currSlot).GetComponent<PickInventory>().CleanInventory();// чистит инвентарь
		
		
		// Измененяем анимацию и запоминаем её 
		CoreGame.SaveProfile.SaveAnimationState("colodec","state_bez_verevki", Application.loadedLevelName);
		
	
		AnimatorEdit.OnClicked +=  new AnimatorEdit.Click(Z1);// Конец анимации
		StartCoroutine(AnimatorEdit.FinishAnimation(GameObject.Find("colodec").transform, "set_vedro")); //(название анимации)
		
	}
	
	void Z1()
	{ // Конец анимации
		
		// Деактивация коллайдера на FullBlock
		GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = false; 
		
		AnimatorEdit.OnClicked -=  new AnimatorEdit.Click(Z1);
		
		
		//Вклюаем следующий шаг анимации колодца
		GameObject.Find("zApply_verevka").GetComponent<Collider2D>().enabled = true;// eventPick, 
	}
}
