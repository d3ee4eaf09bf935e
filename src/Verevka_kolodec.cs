using UnityEngine;

public class Verevka_kolodec : Apply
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

		GameObject.Find("zApply_verevka").GetComponent<Collider2D>().enabled = false;
		
		CoreGame.SaveProfile.SaveXML("zApply_verevka", Application.loadedLevelName);
		// Saving the bucket click zone lets Click_vedro be used after a reload; live enabling
		// waits for Z1.
		CoreGame.SaveProfile.SaveXML("zClick_vedro", "Collider", Application.loadedLevelName); // включение 
		
		GameObject.Find(CoreGame.player.currSlot).GetComponent<PickInventory>().CleanInventory();// чистит инвентарь
		
		// Измененяем анимацию и запоминаем её 
		CoreGame.SaveProfile.SaveAnimationState("colodec","state_sverevkoy", Application.loadedLevelName);
		
		
		AnimatorEdit.OnClicked +=  new AnimatorEdit.Click(Z1);// Конец анимации
		// FullBlock blocks input until Z1 releases it.
		StartCoroutine(AnimatorEdit.FinishAnimation(GameObject.Find("colodec").transform, "set_verevka")); //(название анимации)
		
	}
	
	void Z1()
	{ // Конец анимации
		
		// Деактивация коллайдера на FullBlock
		GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = false; 
		
		AnimatorEdit.OnClicked -=  new AnimatorEdit.Click(Z1);
		
		
		//Вклюаем следующий шаг анимации колодца
		GameObject.Find("zClick_vedro").GetComponent<Collider2D>().enabled = true;// eventPick, 
	}
}
