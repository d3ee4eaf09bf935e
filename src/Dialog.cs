/*
 * Runs one two-speaker dialogue on click, drawn with immediate-mode GUI. StartDialog sets up
 * styles and saves progress, then the waitFrame coroutine waits ten frames, loads the messages for
 * nameDialogue, places the speech boxes and sets ShowWindow. Setting ShowWindow selects message
 * "Vopros_1". Each click on the full-screen button in OnGUI moves to the next page of a long
 * message or to the next message. The first missing message number closes the dialogue. A message
 * with a non-zero getItem can open the item window and pause the dialogue until that window
 * closes.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class Dialog : MonoBehaviour {
	public bool giveItem;
	public bool HardDialog;
	public Font TextFont;
	
	/// <summary>
	/// Indexed from 1 by DialogMessage.getItem; the value 0 means the message gives nothing.
	/// </summary>
	public List<WindowPickItem.GetItem> getItems = new List<WindowPickItem.GetItem>();	
	public delegate void CloseDial();

	public event CloseDial closeDialog;
	public event CloseDial startDialog;
	
	public Texture2D backFirst, backSecond;
	
	public GameObject positionMessage_1;
	public GameObject positionMessage_2;
	
	public GameObject modelF; 
	public GameObject modelS;
    public GameObject MainDialog;
	
	private bool showWindow = false;
	
	private Collider2D FullBlock;
	
	private int SizeXmsg = 400;
	private int SizeYmsg = 185;
	private Rect posFirstDialogMsg;
	private Rect posSecondDialogMsg;
	private Rect posFirstDialogBtn;
	private Rect posSecondDialogBtn;
	private Vector3 scale;
	
    /// <summary>
    /// Checked only by OnMouseDown. When false, a click does not start the dialogue.
    /// </summary>
    private bool ready = true;
    public bool Ready
    {
        get { return ready; }
        set { ready = value; }
    }

	private GUIStyle btnStyleF = new GUIStyle();
	private GUIStyle btnStyleS = new GUIStyle();
	private GUIStyle msgStyle_First = new GUIStyle();
	private GUIStyle msgStyle_Second = new GUIStyle();
	public Color color_First;
	public Color color_Second;
	/// <summary>
	/// Turning it on restarts from message 1. Turning it off only hides the window.
	/// </summary>
	public bool ShowWindow
	{
		get{return showWindow;}
		set{
			showWindow = value;
			if(value)
			{
				CurNumberMsg = 1;
			}
		}
	}
	
	public string nameDialogue;
	
	
	/// <summary>
	/// curNumberMsg is the 1-based message number. compositeMsg, currCompositMsg and compositList
	/// hold the split pages of an overlong message and the index of the page shown.
	/// </summary>
	private int curNumberMsg;
	private bool compositeMsg = false;
	private int currCompositMsg = 0;
	private int countSymbols = 130;// максимальное значение символов в одной линии
	private List<string> compositList = new List<string>();
	
	/// <summary>
	/// Setting a number loads that message. A missing message closes the dialogue. Otherwise long
	/// text is split into pages and the speaker's model plays the message's animation.
	/// </summary>
	int CurNumberMsg
	{
		get
		{
			return curNumberMsg;
		}
		set{
			curNumberMsg = value;
			
			
			CurrentDialog = GetDialogMsg(value);
			
			if (CurrentDialog == null) {
				
				
				CloseDialog ();
				
			}
			else {
                AnimatorEdit.ClearSoundEvent();
				// Text longer than countSymbols is split on spaces into pages of at most 130
				// characters each, except that a longer single word gets a page of its own;
				// OnGUI then shows them one per click through currCompositMsg.
				if(CurrentDialog.text.Length > countSymbols){
					string _msg = string.Empty;
					
					compositList.Clear();
					string[] _words = CurrentDialog.text.Split(new char[] {' '});
					for(int i = 0; i < _words.Length; i++) {
						if(_msg.Length + _words[i].Length + 1 <= countSymbols || _msg.Length == 0) {
							_msg += " " + _words[i];
						}
						else {
							// Stepping i back makes the word that did not fit be tried again at
							// the start of the next, empty page. An empty page always takes the
							// next word, so a word longer than countSymbols gets its own page.
							i--;
							compositList.Add(_msg);
							_msg = string.Empty;
						}
						// Flushes the last page. When the final word does not fit, the else branch
						// steps i back, so this check fires only on the next pass, once that word
						// has been appended to a fresh page.
						if(i == _words.Length - 1) {
							compositList.Add(_msg);
						}
					}
					compositeMsg = true;
					currCompositMsg = 0;
				}
				
				// "0" means no animation. The state is played on the Animator of whichever speaker
				// whoSay names.
				if (CurrentDialog.numberAnimation != "0"&&CurrentDialog.whoSay=="First") {
					Animator anim; 
					anim = modelF.GetComponent<Animator>();
					anim.Play (CurrentDialog.numberAnimation);
					string endAnimation = CurrentDialog.nameFinishAnimation;
				}
				if (CurrentDialog.numberAnimation != "0"&&CurrentDialog.whoSay=="Second") {
					Animator anim;
					anim = modelS.GetComponent<Animator>();
					anim.Play (CurrentDialog.numberAnimation);
					string endAnimation = CurrentDialog.nameFinishAnimation;
				}
			}

			}
	}
	
	
	private DialogSystem.DialogMessage CurrentDialog; //Объект текущего диалога
	private List<DialogSystem.DialogMessage> dialog_List = new List<DialogSystem.DialogMessage>();// Список диалогов
	
	//Обработка нажатия левой клавиши мыши
	public void OnMouseDown() {
		
        if (Ready)
        {
            StartDialog();
        }
    }
		
	
	public void Start(){
		FullBlock = GameObject.Find("FullBlock").GetComponent<Collider2D>();
		
	
	}
		
	//Формы диалога
	public void OnGUI(){
		msgStyle_First.normal.textColor = color_First;
		msgStyle_Second.normal.textColor = color_Second;
		
		
		string textMSG =string.Empty;
		
		if(ShowWindow)
		{
            
			GUI.depth = 20;
			// Both axes scale by screen width against a 1366-pixel reference, so boxes keep their
			// shape. On screens wider than 1.4:1 x shrinks by a further 10%; 1920×1080 gives about
			// 1.41 for y and 1.26 for x.
			scale.x = Screen.width/1366f;
			scale.y = Screen.width/1366f;
            if ((float)Screen.width / (float)Screen.height > 1.4f)
            {
                scale.x *= 0.9f;
            }
			scale.z = 1;
			// Сохраняем стандартную матрицу
			Matrix4x4 svMat = GUI.matrix; 
			// осуществляем маштабирование матрицы
			GUI.matrix = Matrix4x4.TRS (Vector3.zero, Quaternion.identity, scale);
			
			// Once every page has been clicked through, the split state is reset and the next
			// message is selected. That can close the dialogue.
			if(compositeMsg)
			{
				if(currCompositMsg < compositList.Count)
				{
					textMSG = compositList[currCompositMsg];
				}else{
					compositeMsg = false;
					currCompositMsg = 0;
					CurNumberMsg++;
				}
			}else{
				textMSG = CurrentDialog.text;
			}
			// Advancing can close the dialogue and leave CurrentDialog null, so drawing stops
			// here.
			if(CurrentDialog == null){
				return;
			}
			Rect pos;
			Rect pos2;
			GUIStyle btnStyle;
			GUIStyle  txtStyle;
			if(CurrentDialog.whoSay == "First"){
				pos = posFirstDialogMsg;
				pos2 = posFirstDialogBtn;
				btnStyle = btnStyleF;
				txtStyle = msgStyle_First;
			}else{
				pos = posSecondDialogMsg;
				pos2 = posSecondDialogBtn;
				btnStyle = btnStyleS;
				txtStyle = msgStyle_Second;
			}
			if(compositeMsg){
				GUI.Label(pos, string.Empty, btnStyle);
				GUI.Label(pos2, textMSG, txtStyle);
				
				// The button covers the whole 1366×768 reference area, so a click anywhere
				// advances. Clicks are ignored while the pause menu is open.
				if (GUI.Button(new Rect(1, 1, 1365, 766), string.Empty, txtStyle)&&MenuPause.MP.ShowWindow == false){
					// On a split message the item is given only on its last page. The window and
					// FullBlock are hidden while the item window is open.
					if(CurrentDialog.getItem != 0 && compositList.Count == currCompositMsg + 1) {
						GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = false;
						showWindow = false;
						if(giveItem)
						{
							if(getItems[CurrentDialog.getItem - 1].Count > 1)
							{
								CoreGame.WPI.Open(getItems[CurrentDialog.getItem-1].icoObject.name,getItems[CurrentDialog.getItem-1].unassembled.name,getItems[CurrentDialog.getItem-1].collected.name,getItems[CurrentDialog.getItem-1].Count);
							}else{
								CoreGame.WPI.Open(getItems[CurrentDialog.getItem-1].icoObject.name,null,null,getItems[CurrentDialog.getItem-1].Count);
							}
							// This handler only restores the window. currCompositMsg has already
							// been moved past the last page, so the next OnGUI pass ends the split
							// message and advances.
							WindowIcons.WI.CloseWindowIcons += delegate() {
								
								GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = true;
								showWindow = true;
								
							};
								 
							
						}
					}					
					// This runs whether or not an item window was opened.
					currCompositMsg ++;
				}
			}else{
				GUI.Label(pos, string.Empty, btnStyle);
				GUI.Label(pos2, textMSG, txtStyle);
				
				if (GUI.Button(new Rect(1, 1, 1365, 766), " ", txtStyle)&&MenuPause.MP.ShowWindow == false){
					// Here the number advances only when the item window closes, through the
					// handler, rather than on the click.
					if(CurrentDialog.getItem != 0) {
						GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = false;
						showWindow = false;
						
						if(giveItem)
						{
							if(getItems[CurrentDialog.getItem - 1].Count > 1)
							{
								CoreGame.WPI.Open(getItems[CurrentDialog.getItem-1].icoObject.name,getItems[CurrentDialog.getItem-1].unassembled.name,getItems[CurrentDialog.getItem-1].collected.name,getItems[CurrentDialog.getItem-1].Count);
							}else{
								CoreGame.WPI.Open(getItems[CurrentDialog.getItem-1].icoObject.name,null,null,getItems[CurrentDialog.getItem-1].Count);
							}
							
							WindowIcons.WI.CloseWindowIcons += delegate() {
								
								GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = true;
								showWindow = true;
								CurNumberMsg ++;
							};
								 
   
						}
					}else{
						CurNumberMsg ++;
					}
				}
			}
			// отменяем маштабирование и возвращаем стандартную матрицу для корректной отрисовки меню
			GUI.matrix = svMat;
		}
	}
	
	/// <summary>
	/// Turns the two world anchor points into GUI rectangles in the 1366-wide reference space. It
	/// divides by the scale set in StartDialog, since OnGUI changes scale only while ShowWindow is
	/// true.
	/// </summary>
	private void CalculationCoolrdinat(){
		Vector3 _position_1 =  Camera.main.WorldToScreenPoint(positionMessage_1.transform.position);
		Vector3 _position_2 =  Camera.main.WorldToScreenPoint(positionMessage_2.transform.position);
		
					
		
		float x_1 = _position_1.x/scale.x;
		// Screen y grows upward but GUI y grows downward, so the anchor is flipped before scaling.
		float y_1 = (Screen.height-_position_1.y)/scale.y;
		
		float x_2 = _position_2.x/scale.x;
		float y_2 = (Screen.height-_position_2.y)/scale.y;
		
		posFirstDialogMsg = new Rect(x_1,y_1,SizeXmsg,SizeYmsg);
		posSecondDialogMsg = new Rect(x_2,y_2,SizeXmsg,SizeYmsg);
		
		// The text area is 285×152 inside the 400×185 box. It is inset 80 pixels from the left for
		// the "dialogovoe_okno1" background and 38 for any other.
		if(backFirst.name == "dialogovoe_okno1"){
			posFirstDialogBtn = new Rect(x_1+80,y_1+25,SizeXmsg-115,SizeYmsg-33);
		}else{
			posFirstDialogBtn = new Rect(x_1+38,y_1+25,SizeXmsg-115,SizeYmsg-33);
		}
		if(backSecond.name == "dialogovoe_okno1"){
			posSecondDialogBtn = new Rect(x_2+80,y_2+25,SizeXmsg-115,SizeYmsg-33);
		}else{
			posSecondDialogBtn = new Rect(x_2+38,y_2+25,SizeXmsg-115,SizeYmsg-33);
		}
	}
	
	private  void GetItem() {
		GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = true;
		showWindow = true;
		CurNumberMsg ++;
		
	}
	
					
	// Начало диалога
	private void StartDialog(){
		// Unlike OnGUI, this scale uses the screen height against 768 for y.
		scale.x = Screen.width/1366f;
		scale.y = Screen.height/768f;
		scale.z = 1;
		msgStyle_First.alignment = TextAnchor.UpperLeft;
		btnStyleS.normal.background = backSecond;
		btnStyleF.normal.background = backFirst;
		msgStyle_First.font = TextFont;
		
		msgStyle_First.wordWrap = true;
		msgStyle_First.fontSize =20;
		msgStyle_First.normal.textColor = color_First;
		
		msgStyle_Second.alignment = TextAnchor.UpperLeft;
		msgStyle_Second.font = TextFont;
		msgStyle_Second.wordWrap = true;
		msgStyle_Second.fontSize =20;
		msgStyle_Second.normal.textColor = color_Second;
		
		// Unless HardDialog is set, progress is saved on start as well as on close.
		if(!HardDialog) {
			CoreGame.SaveProfile.SaveXML(this.name, Application.loadedLevelName);
		}
		this.GetComponent<Collider2D>().enabled = false;
		
		SaveItems();
		
		// startDialog handlers run once and are then cleared, so subscribers must register again
		// for the next start.
		if (startDialog != null)
		{
			startDialog();
			startDialog = null;
		}
		StartCoroutine ("waitFrame");
	}
	
	/// <summary>
	/// Only items with a Count of 1 are put into the inventory at start. Multi-part items go
	/// through the item window during the dialogue instead.
	/// </summary>
	public void SaveItems() {
		if(giveItem)
		{
			foreach (var items in getItems)
			{
				if(items.Count == 1)	
				{
					CoreGame.SaveProfile.SaveInventory(items.icoObject.name, 1, 1);
				}
			}
		}
	}
	// Завершение диалога
	private void CloseDialog() {
        AnimatorEdit.ClearSoundEvent();
		// The background is faded out only when GlobalConstant.currentOpenedKP is null, the same
		// condition under which waitFrame faded it in.
		if(GlobalConstant.currentOpenedKP==null){
			StartCoroutine(HideBack());
		}
		// closeDialog is one-shot, like startDialog.
		if (closeDialog != null)
		{
			closeDialog();
			closeDialog = null;
		}
        
		CoreGame.SaveProfile.SaveXML(this.name, Application.loadedLevelName);
		GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = false;
		dialog_List.Clear();
		// With its collider off, this dialogue cannot be clicked again after it ends.
		this.GetComponent<Collider2D>().enabled = false;
        if (MainDialog != null)
        {
            // Moves MainDialog out of view; waitFrame puts it back at the origin on the next
            // start.
            MainDialog.transform.position = new Vector3(0, -100, 0);
        }
		ShowWindow = false;
	}

    // Получения объекта
	public DialogSystem.DialogMessage GetDialogMsg(int x){
		foreach(DialogSystem.DialogMessage dm in dialog_List){
			if(dm.numberMsg == "Vopros_"+x){
				return dm;
			}
		}
		return null;
	}



	

				
	
	
	/// <summary>
	/// Raises the backdrop's alpha by 2 per second until it reaches at least 0.5, which takes about
	/// a quarter second.
	/// </summary>
	IEnumerator ShowBack()
	{
		SpriteRenderer sr = GameObject.Find("dialogBlock").GetComponent<SpriteRenderer>();
		sr.enabled = true;
		float alpha = 0f;
		while(alpha < 0.5f)
		{
			alpha += Time.deltaTime*2f;
			sr.color = new Color(255f,255f,255f,alpha);
			yield return null;
		}
		
	}
	
	/// <summary>
	/// Fades from the current alpha at the same rate until it falls to 0.05 or below. The sprite
	/// stays enabled.
	/// </summary>
	IEnumerator HideBack()
	{
		SpriteRenderer sr = GameObject.Find("dialogBlock").GetComponent<SpriteRenderer>();
		float alpha = sr.color.a;
		while(alpha > 0.05f)
		{
			alpha -= Time.deltaTime*2f;
			sr.color = new Color(255f,255f,255f,alpha);
			yield return null;
		}
	}
	
	/// <summary>
	/// FullBlock blocks input for the ten frames before the messages are loaded and the window is
	/// shown.
	/// </summary>
	IEnumerator waitFrame()
	{
		FullBlock.enabled = true;
		int i = 0;
		while(i < 10)
		{
			yield return null;
			i++;
		}
		dialog_List = CoreGame.WRX.GetDialog(nameDialogue);       //Инициализация текущего диалога
        if (MainDialog != null)
        {
            MainDialog.transform.position = new Vector3(0, 0, 0);
        }
		CalculationCoolrdinat();
		if(GlobalConstant.currentOpenedKP==null){
			StartCoroutine(ShowBack());
		}
		ShowWindow = true;
	}
}
