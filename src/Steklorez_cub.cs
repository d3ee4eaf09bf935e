using UnityEngine;

public class Steklorez_cub : Apply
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
		GameObject.Find("zApply_steklorez").GetComponent<Collider2D>().enabled = false;
		
		
		// The cutters are saved as clickable now, but the live collider turns on only in Z1 after
		// the cut.
		CoreGame.SaveProfile.SaveXML("i15_kusachki", "Collider", Application.loadedLevelName); // включение 
		CoreGame.SaveProfile.SaveXML("zApply_steklorez", Application.loadedLevelName);
		
		//выгружаем предмет из рук игрока
		GameObject.Find(CoreGame.player.currSlot).GetComponent<PickInventory>().CleanInventory();
		
		
		// Измененяем анимацию и запоминаем её 
		CoreGame.SaveProfile.SaveAnimationState("Cutglass","state_dira", Application.loadedLevelName);
		
	
		AnimatorEdit.OnClicked +=  new AnimatorEdit.Click(Z1);// Конец анимации
		// FullBlock blocks clicks until Z1.
		StartCoroutine(AnimatorEdit.FinishAnimation(GameObject.Find("Cutglass").transform, "cut_glass")); //(название анимации)
		
	}
	
	void Z1()
	{ // Конец анимации
		
		// Деактивация коллайдера на FullBlock
		GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = false; 
		
		AnimatorEdit.OnClicked -=  new AnimatorEdit.Click(Z1);
		
		//Вклюаем следующий шаг анимации
		GameObject.Find("i15_kusachki").GetComponent<Collider2D>().enabled = true;// eventPick, 
	}
	
	
}
