using UnityEngine;

public class Click_leaves : MonoBehaviour {
	
	void OnMouseDown(){
		if (Input.GetMouseButtonDown(0)){
			
			// Only an empty hand clears the bush; any held item is just returned to its slot.
			if (CoreGame.player.itemInHand == string.Empty){ // Если в руках ничего нет
				
				// Отключение коллайдера зоны
				GameObject.Find("zApply_15_leaves").GetComponent<Collider2D>().enabled = false;
				
				// Выгружается предмет из зоны, которую трогаем
				CoreGame.SaveProfile.SaveXML("zApply_15_leaves", Application.loadedLevelName);
				
				// Включение следующего предмета
				CoreGame.SaveProfile.SaveXML("i15_coin", "Collider",Application.loadedLevelName);
				// Изменяем анимацию куста
				CoreGame.SaveProfile.SaveAnimationState("kust_leaves","state_kust_open", Application.loadedLevelName);
				
				// Запуск анимации
				GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = true;// Активация коллайдера на FullBlock
				
				//Анимация 1
				AnimatorEdit.OnClicked +=  new AnimatorEdit.Click(Z1);// Конец анимации
				// The zone and coin state are saved before the animation, so a reload
				// mid-animation already shows the bush open.
				StartCoroutine(AnimatorEdit.FinishAnimation(GameObject.Find("kust_leaves").transform, "cust_clear")); //(название анимации)
				
			} else { // Если есть предмет в руках
				// Вернуть вещь, которую взяли в руки
				StartCoroutine(GameObject.Find(CoreGame.player.currSlot).GetComponent<PickInventory>().GoHome());
			}
		}
		
	}
	
	
	
	/// <summary>
	/// Two-step chain: Z1 swaps to Z2 and starts the branch animation; FullBlock is released only
	/// in Z2.
	/// </summary>
	void Z1(){ // Конец анимации
		
		AnimatorEdit.OnClicked -=  new AnimatorEdit.Click(Z1);
		
		//Анимация 2
		AnimatorEdit.OnClicked +=  new AnimatorEdit.Click(Z2);// Конец анимации
		StartCoroutine(AnimatorEdit.FinishAnimation(GameObject.Find("kust_leaves").transform, "vetka_move")); //(название анимации)
	}
	
	void Z2(){ // Конец анимации
		
		// Деактивация коллайдера на FullBlock
		GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = false; 
		
		// The coin becomes pickable only after both animations, while the save enables it on
		// reload at once.
		AnimatorEdit.OnClicked -=  new AnimatorEdit.Click(Z2);
		
		// Включить коллайдер на монете
		GameObject.Find("i15_coin").GetComponent<Collider2D>().enabled = true;
	}
	
	
}
