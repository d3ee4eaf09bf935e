using UnityEngine;

public class Click_vedro : MonoBehaviour 
{
		
	void OnMouseDown(){
		if (Input.GetMouseButtonDown(0)){
			
			// Only an empty hand lowers the bucket; a held item is sent back to its slot.
			if (CoreGame.player.itemInHand == string.Empty){ // Если в руках ничего нет
				
				// Отключение коллайдера зоны
				GameObject.Find("zClick_vedro").GetComponent<Collider2D>().enabled = false;
				
				// Выгружается предмет из зоны, которую трогаем
				CoreGame.SaveProfile.SaveXML("zClick_vedro", Application.loadedLevelName);
				
				// Включение следующего предмета
				CoreGame.SaveProfile.SaveXML("i15_fullvedro", "Collider",Application.loadedLevelName);
				// Изменяем анимацию колодца
				CoreGame.SaveProfile.SaveAnimationState("colodec","state_vedro_stoit", Application.loadedLevelName);
				
				// Запуск анимации 
				GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = true;// Активация коллайдера на FullBlock
				
				//Анимация 1
				AnimatorEdit.OnClicked +=  new AnimatorEdit.Click(Z1);// Конец анимации
				// The click zone is saved as removed before the animation, so the bucket cannot be
				// lowered twice after a reload.
				StartCoroutine(AnimatorEdit.FinishAnimation(GameObject.Find("colodec").transform, "vedro_v_kolodec")); //(название анимации)
				
			} else { // Если есть предмет в руках
				// Вернуть вещь, которую взяли в руки
				StartCoroutine(GameObject.Find(CoreGame.player.currSlot).GetComponent<PickInventory>().GoHome());
			}
		}
		
	}
	
	
	
	/// <summary>
	/// The live full bucket becomes pickable only here, after the animation, matching the collider
	/// already saved.
	/// </summary>
	void Z1(){ // Конец анимации
		// Деактивация коллайдера на FullBlock
		GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = false; 
		
		// Анимация 2 была записана, поэтому вторую анимацию убираем
		AnimatorEdit.OnClicked -=  new AnimatorEdit.Click(Z1);
		
		//Включить коллайдер на ведре
		GameObject.Find("i15_fullvedro").GetComponent<Collider2D>().enabled = true;
	}
	
}
