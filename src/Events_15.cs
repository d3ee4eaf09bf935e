using UnityEngine;
using System.Collections;

public class Events_15 : MonoBehaviour
{
	
	//Проверка записи одного действия
	public bool page20_trig=false; public bool Page20trig{get{return page20_trig;} set{page20_trig = value;}}
	
	/// <summary>
	/// The diary entry is written once per component; the flag stops repeats for later loads while
	/// this object persists.
	/// </summary>
	void OnLevelWasLoaded(){
		// Проверка записи действия в доску
		if (!Page20trig){
			BaseDiary.BD.SaveDiary("page20","State_1"); // Сохранение в доску
			Page20trig=true; // Выставление невозможности повторного срабатывания
		}
	}
	
	void Start()
	{
		// действия срабатывют после продолжения работы функции Dialog.OnMouseDown (подписка на события)
		GameObject t = GameObject.Find("zone_KP_kotel1"); // прооверка что мы не сохранились уже на этом месте
		// Objects already removed by a save are not found, so these subscriptions are skipped for
		// steps that are done.
		if (t != null) t.GetComponent<KP_action>().eventOpenKP+=delegate() {StartCoroutine("Z1");};
		
		GameObject t2 = GameObject.Find("SecondDial15kotel"); // прооверка что мы не сохранились уже на этом месте
		if (t2 != null) t2.GetComponent<Dialog>().closeDialog+=delegate() {StartCoroutine("Z2");};
		
		GameObject t3 = GameObject.Find("i15_kusachki"); // прооверка что мы не сохранились уже на этом месте
		if (t3 != null) t3.GetComponent<PickItem>().eventPick+=delegate() {StartCoroutine("Z3");};
		
		GameObject t4 = GameObject.Find("i15_coin"); // прооверка что мы не сохранились уже на этом месте
		if (t4 != null) t4.GetComponent<PickItem>().eventPick+=delegate() {StartCoroutine("Z4");};
		
		GameObject t5 = GameObject.Find("i15_fullvedro"); // прооверка что мы не сохранились уже на этом месте
		if (t5 != null) t5.GetComponent<PickItem>().eventPick+=delegate() {StartCoroutine("Z5");};
		
		GameObject t6 = GameObject.Find("InitDial15kotel"); // прооверка что мы не сохранились уже на этом месте
		if (t6 != null) t6.GetComponent<Dialog>().closeDialog+=delegate() {StartCoroutine("Z6");};
	
	}
	
	// Для закрытых КП заходим только после полной обработки событий.
	
	
	IEnumerator Z1()
	{
		// Waits one frame so the triggering handler finishes before this reacts.
		yield return null;
		
		
		//Первая подсказка для кнопки
		GameObject.Find("InitDial15kotel").GetComponent<Dialog>().OnMouseDown();

		// После этого выключаем кнопку и её подсказку и включаем вторую зону
		GameObject.Find("zone_KP_kotel1").SetActive(false);
		// The first dialog is opened before its zone is hidden, so it still runs once.
		GameObject.Find("InitDial15kotel").GetComponent<HintInScene>().SetActive(false,false);
		
		// выгружаем в анимации
		CoreGame.SaveProfile.SaveXML("zone_KP_kotel1", "EnabledOff", Application.loadedLevelName);
		// выгружаем из анимации и записываем состояния
		GameObject.Find("zone_KP_kotel").GetComponent<Collider2D>().enabled = true;
		// записываем изменения для проверки соответствия
		CoreGame.SaveProfile.SaveXML("zone_KP_kotel", "Collider", Application.loadedLevelName);	
		
	}
	
	
	IEnumerator Z2()
	{
		// Waits a frame so the dialog close handling completes first.
		yield return null;
		
		// плонувшая морда
		AnimatorEdit.StartAnimation(GameObject.Find("morda").transform, "morda_silent_plusnos");
		
		//закрываем КП и открываем дверь
		StartCoroutine(KP_action.currKP.KP_Close(GlobalConstant.currentOpenedKP,true));
		
		
		// Включение соответствующего звука
		GameObject.Find("kotelnaya1").GetComponent<AudioSource>().Play();
		// открываем ведущий сундук
		GameObject.Find("kotelnaya1").GetComponent<SpriteRenderer>().enabled = true;
		
	}
	
	

	IEnumerator Z3()
	{
		// Removes the prop inside the chest once the cutters are picked up, and saves it as off.
		yield return null;

		// пропса
		GameObject.Find("kysachka_za_vurezannum_steklom_kp").SetActive(false);
		// Состояние записали
		CoreGame.SaveProfile.SaveXML("kysachka_za_vurezannum_steklom_kp","EnabledOff", Application.loadedLevelName);
	}
	
	IEnumerator Z4()
	{
		yield return null;
		
		// пропса
		GameObject.Find("moneta_kp").SetActive(false);
		// Состояние записали
		CoreGame.SaveProfile.SaveXML("moneta_kp","EnabledOff", Application.loadedLevelName);
	}
	
	
	
	IEnumerator Z5()
	{
		// The colodec animation and the kolodec sprite are separate objects; both are updated
		// here.
		yield return null;

		//Добавляем анимацию дыма
		AnimatorEdit.StartAnimation(GameObject.Find("colodec").transform, "kolodec_finish");
		CoreGame.SaveProfile.SaveXML("kolodec", Application.loadedLevelName);
		GameObject.Find("kolodec").GetComponent<SpriteRenderer>().enabled = false; // убирает колодец
	}
	
	IEnumerator Z6()
	{
		yield return null;
		AnimatorEdit.StartAnimation(GameObject.Find("morda").transform, "morda_silent");
	}
}
