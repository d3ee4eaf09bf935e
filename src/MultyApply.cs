using UnityEngine;
using System.Collections.Generic;
using System;

/// <summary>
/// Родитель для применения предметов на объекты.
/// В Start в обязательном порядке Base.Start
/// </summary>

public class MultyApply : MonoBehaviour {
	public List<Sprite> ApplyObject = new List<Sprite>();				//Список объектов на которые игрок может применить предмет
	/// <summary>
	/// At most five items can trigger an action; items at index 5 or more in ApplyObject match but
	/// run nothing.
	/// </summary>
	protected delegate void Action();									//Делегат действия

	public string _askItem;												//Строка игроку
	public string _askItem_ID;											//id строки игроку
	public string _notThisItem;											//Строка о неприменимости
	public string _notThisItem_ID;										//id строки о неприменимости
	public string _notItem;												//Строка если игрок ничего не поднял
	public string _notItem_ID;											//id строки если игрок ничего не поднял

	protected event Action one;											//Событие на первый, список ApplyObject, предмет
	protected event Action two;											//Событие на второй, список ApplyObject, предмет
	protected event Action three;										//Событие на третий, список ApplyObject, предмет
	protected event Action four;										//Событие на четвёртый, список ApplyObject, предмет
	protected event Action five;										//Событие на пятый, список ApplyObject, предмет

	public WindowPickItem.CloseMove Spike;

	/// <summary>
	/// Subclasses must call base.Start so the message strings are read from their ids.
	/// </summary>
	protected virtual void Start(){
		_askItem = CoreGame.WRX.GetStringByID(_askItem_ID);
		_notItem = CoreGame.WRX.GetStringByID(_notItem_ID);
		_notThisItem = CoreGame.WRX.GetStringByID(_notThisItem_ID);
	}

	protected virtual void OnMouseDown () {
		if(Input.GetMouseButtonDown(0)){												//При обычном клике проверка
			if(CoreGame.player.itemInHand == string.Empty){																//если предмет не взят в руку, пишем игроку текст
				Camera.main.GetComponent<Message_script>()._messageContent = _askItem;
			}
			else{
				bool opened = false;

				foreach(Sprite spr in ApplyObject){													//Проверка предмета для открытия
					if(CoreGame.player.itemInHand == spr.name){
						opened = true;
					}
				}

				if(!opened){																	//если предмет ошибочный
					// A wrong item goes back to its slot; the slot is found by the name saved in
					// currSlot.
					StartCoroutine(GameObject.Find(CoreGame.player.currSlot).GetComponent<PickInventory>().GoHome());
					Camera.main.GetComponent<Message_script>()._messageContent = _notItem;
				}

				if(opened){																		//если для открытия
					for(int i = 0; i < ApplyObject.Count; i++){
						if(ApplyObject[i].name == CoreGame.player.itemInHand){
							// An exception from a handler is written to the dump and does not
							// reach the click handler.
							try{
							if(i == 0 && one != null){
								one();															//First
								break;
							}

							if(i == 1 && two != null){
								two();															//Second
								break;
							}

							if(i == 2 && three != null){
								three();														//Third
								break;
							}

							if(i == 3 && four != null){
								four();															//Fourth
								break;
							}

							if(i == 4 && five != null){
								five();															//Five
								break;
							}
							}
							catch(Exception ex){
								CoreGame.SaveProfile.CreateDump("\nNameGameObject: " + gameObject.name + " Exc = " + ex.ToString());
							}
						}
					}
				}
			}
		}
	}
}
