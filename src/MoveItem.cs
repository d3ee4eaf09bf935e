/*
 * Drags scene parts with the mouse. A click picks a part up, swaps its sprite to Main and makes it
 * follow the pointer until it is cancelled. The static currMoveItem allows only one dragged part
 * at a time. ClearItem cancels the drag, saves the part as disabled and deactivates it.
 */
using UnityEngine;
using System.Collections;

public class MoveItem : MonoBehaviour {
	
	public Sprite Main;
	public GameObject Block;
	/// <summary>
	/// This flag is shared by all instances, so clearing it ends every running MovePart loop.
	/// </summary>
	public static bool move = false;
	
	private GameObject main;
	private Vector3 oldPosition;
	public static MoveItem currMoveItem;
	private Sprite OldSprite;
	
	public void OnMouseDown () {
		// Picking up a different part first stops and resets the one already held.
		if(currMoveItem != null && currMoveItem != this){
			currMoveItem.StopCoroutine("MovePart");
			currMoveItem.CanselItem();
		}
		currMoveItem = this;
		main = gameObject;
		CoreGame.player.itemInHand = Main.name;	// предмет в руках
		move = true;					// функция движения активна
		
		
		GameObject gm = GameObject.Find("blockBrush");
		if(gm != null){
			gm.collider2D.enabled = true;
			CursorChange.Cursor.Off = true;
		}
		
		StartCoroutine("MovePart");
		GetComponent<Collider2D>().enabled = false;				// часть не реагирует при перемещении
		Block.GetComponent<Collider2D>().enabled = true;		// блок исходный части не реагирует при перемещении
	}
	
	void Update(){
		if(Input.GetMouseButtonDown(1) && currMoveItem == this){
			CanselItem();
		}
	}
	
	IEnumerator MovePart(){
		OldSprite = GetComponent<SpriteRenderer>().sprite;
		GetComponent<SpriteRenderer>().sprite = Main;
		oldPosition = main.transform.position;
		GameObject blockbrush = GameObject.Find("blockBrush");
		
		float z = main.transform.position.z;
		while(move){
			Vector2 mp = Camera.main.ScreenToWorldPoint(Input.mousePosition);
			// When blockBrush exists, a pointer below y = -3 with x between -3 and 3 keeps the
			// part at y = -3. The part stays at z = -9.7 while dragged, and its original z is
			// restored after the loop.
			if(mp.y < -3 && mp.x > -3 && mp.x < 3 && blockbrush != null)
				main.transform.position = new Vector3(mp.x, -3, -9.7f);
			else
				main.transform.position = new Vector3(mp.x, mp.y, -9.7f);
			yield return null;
		}
		main.transform.position = new Vector3(main.transform.position.x, main.transform.position.y, z);
	}
	
	// Сбрасывает предмет
	public void CanselItem(){
		// This expects OnMouseDown and MovePart to have run first, since they set main, OldSprite
		// and oldPosition.
		GetComponent<SpriteRenderer>().sprite = OldSprite;
		CoreGame.player.itemInHand = string.Empty;						// предмет в руках не активен
		currMoveItem = null;
		main.transform.position = oldPosition;
		move = false;
		GameObject gm = GameObject.Find("blockBrush");
		if(gm != null){
			gm.collider2D.enabled = false;
			CursorChange.Cursor.Off = false;
		}
		CursorChange.Cursor.SC = CursorChange.StateCursor.Default;
		GetComponent<Collider2D>().enabled = true;								// часть реагирует при перемещении
		Block.GetComponent<Collider2D>().enabled = false;						// блок исходный части реагирует при перемещении
	}
	
	// Передвидение части
	public void ClearItem(){
		// The drag is cancelled first, restoring position and colliders, before the disabled state
		// is saved.
		CanselItem();
		
		// Запись части в сохранение
		CoreGame.SaveProfile.SaveXML(transform.name, WriteAndReadXML.Parametrs.EnabledOff, Application.loadedLevelName);
		// Устанавливаем не активность объекта
		gameObject.SetActive(false);
	}
	
}
