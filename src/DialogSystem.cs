/*
 * Holds the message record used by both dialogue scripts, and starts a dialogue through
 * CoreGame.GD when an object with _startChatter is clicked. A click disables the clicked object's
 * collider, saves progress, moves the object named nameDialog into view, locks input and loads the
 * DialNum messages into the static DialogList. Which Open overload runs depends on which gift
 * sprites are set.
 */
using UnityEngine;
using System.Collections.Generic;

// Класс описывающий диалог
public class DialogSystem : MonoBehaviour { 
	
	
	/// <summary>
	/// One line of dialogue as loaded by CoreGame.WRX.GetDialog. Fields are stored as given.
	/// </summary>
	public class DialogMessage{  // Параметры класса диалога
		public string numberMsg;  // Номер сообщения
		public string text;// текст
		public string numberAnimation;//Номер анимации
		public string whoSay;// кто говорит
		/// <summary>
		/// 1-based index into the owning dialogue's item list; 0 means no item.
		/// </summary>
		public int getItem;
		public string nameSound;
		public string nameFinishAnimation;
		
		public DialogMessage(string numberMsg, string Text, string numberAnimation, string who, int get, string sound, string finish){
			this.numberMsg = numberMsg;
			this.text = Text;
			this.numberAnimation = numberAnimation;
			whoSay = who;
			getItem = get;
			nameSound = sound;
			nameFinishAnimation = finish;
		}
	}
	/// <summary>
	/// Static, so it is shared by every DialogSystem and replaced by each click that starts a
	/// dialogue.
	/// </summary>
	public static List<DialogMessage> DialogList = new List<DialogMessage>();



	
	public Sprite gift, gift_Uncollect, gift_Collect;
	public int gift_Count;
	
	public GameObject _nextStep;
	public string NameGO_nextStep; 
	public string nameDialog;
	
	public int hightFirst;
	public int hightSecond;
	
	public string TypeMove;
	public string DialNum;
	
	public bool _startChatter;
	
	//Обработка события
	public void OnMouseDown() {
		
		
		
		if(_startChatter) {
			
			GameObject GO_Sys = GameObject.Find(nameDialog); 
			
			
			// Nothing happens when no object is named nameDialog.
			if(GO_Sys!=null){
				//Установка основных параметров
				gameObject.GetComponent<Collider2D>().enabled = false;
				CoreGame.SaveProfile.SaveXML(gameObject.name,Application.loadedLevelName);
				GO_Sys.transform.position = new Vector3(0,0,-0.4f);
				CoreGame.LocingON("Blockirator");
				DialogList = CoreGame.WRX.GetDialog(DialNum);
				
				// With both gift and gift_Uncollect set, this full call is the only one made,
				// because the else-if below fails. gift_Collect must also be set, as its name is
				// read here.
				if(gift!=null && gift_Uncollect!=null) {
					
					CoreGame.GD.Open(nameDialog,hightFirst,hightSecond,gift.name,gift_Uncollect.name,gift_Collect.name,gift_Count,TypeMove);
					
				}
				
				
				// With gift set alone, the short form gets its name. With neither set, an empty
				// string is passed. With gift_Uncollect set but gift missing, no window is opened.
				if(gift!=null && gift_Uncollect == null) {
					
					CoreGame.GD.Open(nameDialog,hightFirst,hightSecond,gift.name,TypeMove);
					
				}else if(gift_Uncollect == null) { 
					CoreGame.GD.Open(nameDialog,hightFirst,hightSecond,string.Empty,TypeMove);
				}
			}
			
		}
	}			
	
	
// Функции выводит сообщение диалога с указанным номером
		public static DialogMessage GetDialogMsg(int x){
			// Same "Vopros_" lookup as Dialog.GetDialogMsg, but over the shared static list;
			// returns null when the number is absent.
			foreach(DialogMessage dm in DialogList){
				if(dm.numberMsg == "Vopros_"+x){
					return dm;
				}
			}
			return null;
		}
}
