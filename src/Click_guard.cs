using UnityEngine;

public class Click_guard : MonoBehaviour {
	
	// Выводимый текст
	public string  _askGuard; 
	/// <summary>
	/// Localization keys; Start overwrites the text fields with the looked-up strings.
	/// </summary>
	public string  _askGuard_ID; 
	public string  _notGuard;
	public string  _notGuard_ID; 
	
	// Use this for initialization
	void Start () {
		// Поиск текста отказа/успеха
		_askGuard = CoreGame.WRX.GetStringByID(_askGuard_ID); 
		_notGuard = CoreGame.WRX.GetStringByID(_notGuard_ID); 
	}
	
	void OnMouseDown(){
		// Both branches play the same attack animation and differ only in the message shown by
		// their callback.
		if (Input.GetMouseButtonDown(0)){ // Получение действия по нажатию на левую кнопку мыши
			
			// With an empty hand the guard shows the ask text; with anything held the item is sent
			// back first and the refusal is shown.
			if(CoreGame.player.itemInHand == string.Empty){ // Если рука пустая
				
				// Активация коллайдера на FullBlock
				GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = true;
				
				// Анимация 1
				AnimatorEdit.OnClicked +=  new AnimatorEdit.Click(Z1);// Конец анимации
				// FullBlock is enabled before the animation and released in Z1 or Z2.
				StartCoroutine(AnimatorEdit.FinishAnimation(GameObject.Find("stragnik").transform, "stragnik_attack")); //(название анимации)
				
			} else{ // Если рука занята, то ...
				
				// Вернуть вещь, которую взяли в руки
				StartCoroutine(GameObject.Find(CoreGame.player.currSlot).GetComponent<PickInventory>().GoHome());
				
				// Активация коллайдера на FullBlock
				GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = true;
				
				// Анимация 2
				AnimatorEdit.OnClicked +=  new AnimatorEdit.Click(Z2);// Конец анимации
				StartCoroutine(AnimatorEdit.FinishAnimation(GameObject.Find("stragnik").transform, "stragnik_attack")); //(название анимации)
			}
			
			
		}
		
	}
	
	/// <summary>
	/// Z1 and Z2 each unsubscribe themselves before showing the message, so only the callback for
	/// the current click runs.
	/// </summary>
	void Z1(){ // Конец анимации
		
		// Анимация 1 была записана, поэтому вторую анимацию убираем
		AnimatorEdit.OnClicked -=  new AnimatorEdit.Click(Z1);
		
		// Деактивация коллайдера на FullBlock
		GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = false; 
		
		// Вывод в лог и поиск текста на экран
		Camera.main.GetComponent<Message_script>()._messageContent = _askGuard; 
	}
	
	void Z2(){ // Конец анимации
		
		// Анимация 2 была записана, поэтому вторую анимацию убираем
		AnimatorEdit.OnClicked -=  new AnimatorEdit.Click(Z2);
		
		// Деактивация коллайдера на FullBlock
		GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = false; 
		
		// Вывод в лог и поиск текста на экран
		Camera.main.GetComponent<Message_script>()._messageContent = _notGuard; 
	}
	
	
}
