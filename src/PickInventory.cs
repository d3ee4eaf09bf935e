/*
 * Runs one inventory slot: releasing the mouse on a fully collected item lifts it into the hand,
 * hovering fades in a name tooltip, and Update shows a part counter. CursorItem stores the slot
 * position in posSlot, and GoHome and Clear later return the sprite there. While an item is held,
 * Escape or a right or middle click sends it back at once, and a left click sends it back only if
 * it is still held three frames later.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class PickInventory : MoveInScreen {

	private Vector3 posSlot = new Vector3();
	private Rect posToolTip = new Rect();
	private GUIStyle style = new GUIStyle();				//Стиль
	public Vector3 TopPosition;								//Верхняя позиция предмета
	Item tmp;
	bool mouseEnter;										//Если указатель на объекте
	GUIContent guic;										//Всплывающий текст
	Vector3 oldPos;											//Положение предмета
	public Texture2D ToolTipTexture;						//Фоновое изображение
	float Alfa;												//Текущая прозрачность
	Vector3 scale;
	MeshRenderer CountMesh;
	TextMesh CountText;
	public WindowPickItem.CloseMove Pick;

	void Start(){
		CountMesh = GetComponentInChildren<MeshRenderer>();
		CountText = GetComponentInChildren<TextMesh>();
		TopPosition = new Vector3(transform.position.x, transform.position.y + 3, transform.position.z);
	}

	void OnMouseUp(){
		// Reacts only with an empty hand and the panel raised, and lifts an item only when
		// curCount equals allCount, so a partly assembled item stays in place.
		if(CoreGame.player.itemInHand == string.Empty && GUI_Panel.gp.SP == GUI_Panel.State.up){
			foreach(Item it in CoreGame.player.Items){
				if(GetComponent<SpriteRenderer>().sprite == it.go && it.curCount == it.allCount){
					// Pick fires once and is then cleared, so a listener must subscribe again to
					// hear later pickups.
					if(Pick != null){
						Pick();
						Pick = null;
					}
					CursorChange.Cursor.SC = CursorChange.StateCursor.PickInventory;
					CoreGame.player.itemInHand = GetComponent<SpriteRenderer>().sprite.name;
					GetComponent<SpriteRenderer>().enabled = false;
					CursorChange.Cursor.invent = GetComponent<SpriteRenderer>().sprite.texture;
					takeItems = true;
					GUI_Panel.gp.up = true;
					GUI_Panel.gp.enabled = false;
					CoreGame.player.currSlot = transform.name;
					StartCoroutine(CursorItem());
				}
			}
		}
	}

	void OnMouseEnter(){
		if(GetComponent<SpriteRenderer>().sprite != null){
			mouseEnter = true;													//Указатель мыши на предмете
			// Scale relative to the 1366x768 layout used in OnGUI; at 1920x1080 both x and y come
			// to about 1.41.
			scale.x = Screen.width / 1366f;
			scale.y = Screen.height / 768f;
			scale.z = 1;
			guic = new GUIContent(CoreGame.player.GetName(GetComponent<SpriteRenderer>().sprite));
			oldPos = Camera.main.WorldToScreenPoint(transform.position);			//Мировые в экранные координаты
			// Resetting to zero makes the tooltip fade in again on each hover; Update adds 4 per
			// second, so it is opaque after about a quarter second.
			Alfa = 0;
			style.alignment = TextAnchor.UpperCenter;									//Текст по центру
			style.fontSize = 18;																//Размер шрифта
			style.normal.background = ToolTipTexture;											//Фоновое изображение
			style.normal.textColor = new Color(1f, 0.84f, 0.33f, 1);											//Цвет текста
		}
	}

	void OnMouseExit(){
		mouseEnter = false;
	}

	void Update(){
		if(takeItems){
			if(Input.GetMouseButtonDown(1) || Input.GetMouseButtonDown(2) || Input.GetKeyDown("escape")){
				ComplexHint.itemInHand = string.Empty;
				takeItems = false;
				StartCoroutine(GoHome());
			}

			// The delay gives a click on a target the chance to use the item first; if the hand is
			// still full three frames later, the item goes home.
			if(Input.GetMouseButtonDown(0)){
				StartCoroutine(WaitFrame());
			}
		}

		Item item = CoreGame.player.GetItem(GetComponent<SpriteRenderer>().sprite);
		// The counter shows only for multi-part items that are not yet complete, so 2 of 3 parts
		// reads "2/3", and a complete or single item hides it.
		if(item != null && item.allCount > 1 && item.curCount < item.allCount){
			CountMesh.enabled = true;
			CountText.text = item.curCount + "/" + item.allCount;
		}
		else
			CountMesh.enabled = false;

		if(Alfa < 1){
			Alfa += 4 * Time.deltaTime;
		}
	}

	/// <summary>
	/// Перемещение к курсору.
	/// </summary>
	/// <returns>The item.</returns>
	public override IEnumerator CursorItem(){
		if(GetComponent<SpriteRenderer>().sprite != null){
			CoreGame.player.itemInHand = GetComponent<SpriteRenderer>().sprite.name;
			posSlot = transform.position;
			yield return StartCoroutine(base.CursorItem());
		}
	}

	/// <summary>
	/// Обратно на предыдущую позицию.
	/// </summary>
	/// <returns>The home.</returns>
	public IEnumerator GoHome(){
		GetComponent<SpriteRenderer>().enabled = true;
		CoreGame.player.itemInHand = string.Empty;
		CursorChange.Cursor.SC = CursorChange.StateCursor.Default;
		// Waits for the base return move, then snaps exactly to posSlot before the panel is
		// unlocked and currSlot is emptied.
		yield return StartCoroutine(base.GoHome(posSlot));
		transform.position = posSlot;
		Debug.Log(CoreGame.player.currSlot);
		GUI_Panel.gp.up = false;
		GUI_Panel.gp.enabled = true;
		CoreGame.player.currSlot = string.Empty;
	}

	/// <summary>
	/// Очищает слот инвентаря.
	/// </summary>
	public void CleanInventory(){
		GUI_Panel.gp.up = false;
		GUI_Panel.gp.enabled = true;
		GetComponent<SpriteRenderer>().enabled = true;
		StartCoroutine(Clear());
	}

	/// <summary>
	/// Очистка слота со смещением на 1 кадр.
	/// </summary>
	/// <returns>The clear.</returns>
	IEnumerator Clear(){
		takeItems = false;
		transform.position = posSlot;
		yield return null;
		// If several items share the sprite, the last match is kept and is then removed from both
		// the saved profile and the player's list.
		foreach(Item it in CoreGame.player.Items){
			if(it.go == GetComponent<SpriteRenderer>().sprite){
				tmp = it;
			}
		}

		if(tmp != null){
			CoreGame.SaveProfile.RemoveInventory(tmp.go.name);
			CoreGame.player.Items.Remove(tmp);
		}	

		GetComponent<Collider2D>().enabled = true;
		GetComponent<SpriteRenderer>().sprite = null;
		// With more than six items left and NumberItem above Items.Count - 6, NumberItem drops by
		// one: 8 items and NumberItem 3 gives 3 > 2, so it becomes 2.
		if(CoreGame.player.Items.Count > 6 && CoreGame.player.NumberItem > CoreGame.player.Items.Count - 6)
			CoreGame.player.NumberItem --;
		else
			CoreGame.player.NumberItem = CoreGame.player.NumberItem;
		CoreGame.player.currSlot = string.Empty;
		CoreGame.player.itemInHand = string.Empty;
		CursorChange.Cursor.SC = CursorChange.StateCursor.Default;
	}

	void OnGUI(){
		GUI.depth = 15;
		if(mouseEnter){
			Matrix4x4 oldMatrix = GUI.matrix;
			GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, scale);
			posToolTip = GUILayoutUtility.GetRect(guic, style);
			GUI.color = new Color(GUI.color.r, GUI.color.g, GUI.color.b, Alfa);
			// Maps the stored screen point into the 1366x768 frame, centring the box on the item;
			// y is flipped because screen points count from the bottom and GUI from the top, then
			// raised 60 units.
			posToolTip = new Rect(oldPos.x / scale.x - (posToolTip.width / 2f + 12), 768f - oldPos.y / scale.y - 60, posToolTip.width + 25, posToolTip.height + 5);
			GUI.Label(posToolTip, guic, style);
			GUI.matrix = oldMatrix;
		}
	}

	public IEnumerator WaitFrame(){
		int p = 0;
		while(p < 3){
			p++;
			yield return null;
		}
		if(CoreGame.player.itemInHand != string.Empty)
			StartCoroutine(GoHome());
	}
}
