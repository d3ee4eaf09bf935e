using UnityEngine;


// Проверка правильного заполнения Омута ингридиентами.
public class Veshchestva_omut : MonoBehaviour {
	
	
	// Заполнение переменных
	public bool Agrib, Acolba, Apotion = false; 
	
	// Выводимый текст
	public string _askVeshchestva; 
	/// <summary>
	/// The *_ID fields are localization keys; Start replaces the two text fields with the looked-up
	/// strings, so anything typed into them in the inspector is overwritten.
	/// </summary>
	public string _askVeshchestva_ID; 
	public string _notVeshchestva; 
	public string _notVeshchestva_ID; 
	
	// Имена вещей для проверки
	public string _itemName1 = "ico_griball"; 
	/// <summary>
	/// The three item names are compared by exact string equality with the item in the player's
	/// hand; a renamed inventory icon silently falls through to the refusal branch.
	/// </summary>
	public string _itemName2 = "ico_colba"; 
	public string _itemName3 = "ico_potion"; 
	
	// Провека готобности вселенной к апдейту Тайл мапа
	public bool CheckOmut = true; 
	
	
	// Геттеры
	public bool _Agrib{
		// The profile restores these flags by property name through SaveParam ("_Agrib" and the
		// others), so renaming a property breaks loading of saved progress.
		get{ return Agrib;}
		set{Agrib = value;}
	}
	public bool _Acolba{
		get{ return Acolba;}
		set{Acolba = value;}
	}
	public bool _Apotion{
		get{ return Apotion;}
		set{Apotion = value;}
	}
	public bool _CheckOmut{
		// CheckOmut is a one-shot latch: Update clears it the first frame all three ingredients
		// are present, so the finishing sequence runs only once per load.
		get{ return CheckOmut;}
		set{CheckOmut = value;}
	}
	
	
	
	
	
	
	// Use this for initialization
	void Start () {
		// Поиск текста отказа/успеха
		_askVeshchestva = CoreGame.WRX.GetStringByID(_askVeshchestva_ID); 
		_notVeshchestva = CoreGame.WRX.GetStringByID(_notVeshchestva_ID); 
	}
	
	// Update is called once per frame
	void Update () {
		// Проверка готовностей
		bool t = true; 
		
		// Проверка выполнения ВСЕХ параметров
		if (_Agrib == t && _Acolba == t && _Apotion == t && _CheckOmut == t){
			// Cleared before anything else so that the rest of this block, including the event
			// subscription, cannot run again on the next frame.
			_CheckOmut = false; // Закрытие проверки
			
			// Активация коллайдера на FullBlock
			GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = true;
			// Убирает коллайдер КП
			GameObject.Find("zone_KP_omut").GetComponent<Collider2D>().enabled = false; 
			// Сохранение состояния МИ и анимаций
			CoreGame.SaveProfile.SaveXML("zone_HOG", "Collider",Application.loadedLevelName); 
			// Saved states make the scene reload with the hog and the hole already in their
			// finished state, even if the player quits before the animations end.
			CoreGame.SaveProfile.SaveAnimationState("hog","hog_on", Application.loadedLevelName);
			CoreGame.SaveProfile.SaveAnimationState("dura","state_dira", Application.loadedLevelName);
			// HintOnHog receives the collider switch-off here; Z5 turns the zone_HOG collider back
			// on after the charge animation.
			GameObject.Find("zone_HOG").GetComponent<HintOnHog>().SetActive(true,true); // Передали выключение коллайдера
			// Сохранение
			CoreGame.SaveProfile.SaveXML("zKP_omut",Application.loadedLevelName); 
			CoreGame.SaveProfile.SaveXML("zone_KP_omut",Application.loadedLevelName); 
			
			// Активация зоны на озере 2
			GameObject.Find("zona_bog2").GetComponent<Collider2D>().enabled = true; 
			// Swaps the active lake zone: bog2 becomes clickable and bog1 is saved as removed, so
			// only one of the two responds after a reload.
			GameObject.Find("zona_bog1").GetComponent<Collider2D>().enabled = false; 
			CoreGame.SaveProfile.SaveXML("zona_bog2", "Collider",Application.loadedLevelName);
			CoreGame.SaveProfile.SaveXML("zona_bog1",Application.loadedLevelName);
			
			// Включает МИ
			CoreGame.SaveProfile.SaveXML("zone_MI", "Collider",Application.loadedLevelName); 
			
			// Анимация конца дела (так как нет окончательного подтверждения
			AnimatorEdit.OnClicked +=  new AnimatorEdit.Click(Z4);
			// Z4 is subscribed before the coroutine starts so the end-of-animation callback cannot
			// be missed.
			StartCoroutine(AnimatorEdit.FinishAnimation(GameObject.Find("omut_teleport").transform, "level_visible")); //(название анимации)
			
			// Вырубает звук
			if ( MenuOptions.MO.vol_2<1e-1f) {
				// With the second volume setting below 0.1 the location sound is kept from
				// starting on its own.
				GameObject.Find("lokaciya").GetComponent<AudioSource>().playOnAwake = false;
			}
		}
	}
	
	// Действие по клику на территорию 
	void OnMouseDown(){
		// OnMouseDown fires for any button; this restricts the action to the left button.
		if (Input.GetMouseButtonDown(0)){
			
			// Empty hand only shows the prompt; no state changes and nothing is saved.
			if (CoreGame.player.itemInHand == string.Empty){
				// Вывод в лог и поиск текста на экран
				Camera.main.GetComponent<Message_script>()._messageContent = _askVeshchestva; //  "Чем прокачать Омут?"
				
			} else if (CoreGame.player.itemInHand == _itemName1 ){
				// Почистить инвентарь
				GameObject.Find(CoreGame.player.currSlot).GetComponent<PickInventory>().CleanInventory();
				
				// The flag is saved right away, while the in-memory flag is set only in Z1 after
				// the animation, so Update cannot start the finale mid-animation.
				CoreGame.SaveProfile.SaveParam("zApply_omut_veshchestva","Veshchestva_omut","_Agrib", true,Application.loadedLevelName); 
				
				// Активация коллайдера на FullBlock
				GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = true;
				
				// Анимация
				AnimatorEdit.OnClicked +=  new AnimatorEdit.Click(Z1);
				// FullBlock stays enabled until Z1 disables it, blocking other clicks during the
				// animation.
				StartCoroutine(AnimatorEdit.FinishAnimation(GameObject.Find("omut_teleport").transform, "add_gribochki")); 
				
			} else if (CoreGame.player.itemInHand == _itemName2 ){
				// Почистить инвентарь
				GameObject.Find(CoreGame.player.currSlot).GetComponent<PickInventory>().CleanInventory();
				
				// Same pattern as the first ingredient: save now, set the live flag in Z2.
				CoreGame.SaveProfile.SaveParam("zApply_omut_veshchestva","Veshchestva_omut","_Acolba", true,Application.loadedLevelName); 
				
				// Активация коллайдера на FullBlock
				GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = true;
				
				// Анимация
				AnimatorEdit.OnClicked +=  new AnimatorEdit.Click(Z2);
				StartCoroutine(AnimatorEdit.FinishAnimation(GameObject.Find("omut_teleport").transform, "add_piltca")); 
				
			} else if (CoreGame.player.itemInHand == _itemName3 ){
				// Почистить инвентарь
				GameObject.Find(CoreGame.player.currSlot).GetComponent<PickInventory>().CleanInventory();
				
				// Same pattern: save now, set the live flag in Z3.
				CoreGame.SaveProfile.SaveParam("zApply_omut_veshchestva","Veshchestva_omut","_Apotion", true,Application.loadedLevelName); 
				
				// Активация коллайдера на FullBlock
				GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = true;
				
				// Анимация
				AnimatorEdit.OnClicked +=  new AnimatorEdit.Click(Z3);
				StartCoroutine(AnimatorEdit.FinishAnimation(GameObject.Find("omut_teleport").transform, "add_travka")); 
				
			} else {
				
				// Если взята не соответствующая вещь, то она вернется обратно в сумку
				// Вернуть вещь, которую взяли в руки
				StartCoroutine(GameObject.Find(CoreGame.player.currSlot).GetComponent<PickInventory>().GoHome());
				
				// Поиск текста отказа
				Camera.main.GetComponent<Message_script>()._messageContent = _notVeshchestva; 
				
			}
			
		}
		
	}
	
	
	
	
	/// <summary>
	/// Each callback unsubscribes itself so the shared OnClicked event does not call it again for a
	/// later animation.
	/// </summary>
	void Z1(){ // Конец анимации
		// Деактивация коллайдера на FullBlock
		GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = false; 
		
		// Анимация 2 была записана, поэтому вторую анимацию убираем
		AnimatorEdit.OnClicked -=  new AnimatorEdit.Click(Z1);
		
		// Провека
		GameObject.Find("zApply_omut_veshchestva").GetComponent<Veshchestva_omut>()._Agrib = true; // Включает выполнение условия грибного логического видео
	}
	
	void Z2(){ // Конец анимации
		// Деактивация коллайдера на FullBlock
		GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = false; 
		
		// Анимация 2 была записана, поэтому вторую анимацию убираем
		AnimatorEdit.OnClicked -=  new AnimatorEdit.Click(Z2);
		
		// Провека
		GameObject.Find("zApply_omut_veshchestva").GetComponent<Veshchestva_omut>()._Acolba = true; // Включает выполнение условия водной колбы логического видео
	}
	
	void Z3(){ // Конец анимации
		// Деактивация коллайдера на FullBlock
		GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = false; 
		
		// Анимация 2 была записана, поэтому вторую анимацию убираем
		AnimatorEdit.OnClicked -=  new AnimatorEdit.Click(Z3);
		
		// Провека
		GameObject.Find("zApply_omut_veshchestva").GetComponent<Veshchestva_omut>()._Apotion = true; // Включает выполнение условия зелья логического видео
	}
	
	/// <summary>
	/// Chains a second animation: Z4 swaps itself for Z5 before starting the charge, and FullBlock
	/// stays on until Z5.
	/// </summary>
	void Z4(){ // Конец анимации
		// Анимация 2 была записана, поэтому вторую анимацию убираем
		AnimatorEdit.OnClicked -=  new AnimatorEdit.Click(Z4);
		
		// Дура заряжается
		AnimatorEdit.OnClicked +=  new AnimatorEdit.Click(Z5);
		
		// Закрыть КП, если был открыт
		StartCoroutine(KP_action.currKP.KP_Close(GlobalConstant.currentOpenedKP,true));
		
		// Анимация заряда из омута
		StartCoroutine(AnimatorEdit.FinishAnimation(GameObject.Find("dura").transform, "vilitel_zaryad_iz_omuta")); //(название анимации)	
	}
	
	void Z5(){ // Конец анимации
		// Деактивация коллайдера на FullBlock
		GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = false; 
		
		// Анимация 3 была записана, поэтому вторую анимацию убираем
		AnimatorEdit.OnClicked -=  new AnimatorEdit.Click(Z5);
		
		// Включает обратно МИ
		GameObject.Find("zone_HOG").GetComponent<Collider2D>().enabled = true; // включает коллайдер
		// Restores the hog zone disabled during the finale, both collider and idle animation.
		AnimatorEdit.StartAnimation(GameObject.Find("hog").transform, "hog_on"); //запускает анимацию 
		
		// Включает обратно МИ
		GameObject.Find("zone_MI").GetComponent<Collider2D>().enabled = true; 
	}
}
