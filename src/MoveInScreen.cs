/*
 * Moves an item on screen. GoHome glides the item to a point, and CursorItem keeps it under the
 * mouse while takeItems is true. GoHome sets takeItems to false, which ends any running CursorItem
 * loop. GoHome holds the "BlockItem" lock through CoreGame for the length of the glide.
 */
using UnityEngine;
using System.Collections;

//Передвижение предмета по экрану при нажатии на поисковый прибор
// takeItems - предмет взят у игрока? false - нормальное состояние, true - предмет в руках игрока
public class MoveInScreen : MonoBehaviour {
	
	protected bool takeItems;
	
	//Приход предмета в точку pos
	public virtual IEnumerator GoHome(Vector3 pos){
		CoreGame.LocingON("BlockItem");
		takeItems = false;
		float currFrame = 1;
		Vector3 From = transform.position;
		Vector3 To = pos;
		float dX = To.x - From.x;
		float dY = To.y - From.y;
		yield return StartCoroutine("GetFPS");
		// The glide stops within 0.2 units of the target, or at once if the item is 15 or more
		// units away. X moves linearly and Y follows a cubic ease, (currFrame/frame)^3. With frame
		// = 60 and dX = 6, x advances 0.1 per frame. The glide pauses while focus is lost.
		while(transform != null && Vector2.Distance(transform.position, To) > 0.2f && Vector2.Distance(transform.position, To) < 15){
			if(CoreGame.FocusState){
				transform.position = new Vector3(From.x + (dX/frame * currFrame), From.y + (dY * Mathf.Pow((currFrame/frame), 3)), transform.position.z);
				currFrame ++;
				yield return null;
			}else{
				yield return null;
			}
		}
		// The item snaps to the exact target, covering the gap left by the 0.2 tolerance.
		if(transform != null)
			transform.position = To;
		CoreGame.LocingOff("BlockItem");
		transform.GetComponent<Collider2D>().enabled = true;
	}
	
	//В руках предмет
	public virtual IEnumerator CursorItem(){
		Vector2 scale = new Vector2();
		scale.x = Screen.width / 1366f;
		scale.y = Screen.height / 768f;
		
		transform.GetComponent<Collider2D>().enabled = false;
		yield return new WaitForSeconds(0.1f);
		while(transform != null && takeItems){
			if(CoreGame.FocusState){
				Vector3 mp = Input.mousePosition;
				// The item sits 60 px right of and 60 px below the pointer, scaled from a 1366×768
				// reference, at distance 2 in front of the camera.
				transform.position = Camera.main.ScreenToWorldPoint(new Vector3(mp.x + 60 * scale.x, mp.y - 60 * scale.y, 2));
				yield return null;
			}else{
				yield return null;
			}
		}
	}
	
	private void AndMove(){
		CoreGame.LocingOff("BlockItem");
		transform.GetComponent<Collider2D>().enabled = true;
		CoreGame.player.currSlot = string.Empty;
	}
	
	// Подсчет FPS
	float frame = 0;
	private IEnumerator GetFPS(){
		int i = 0;
		float timer = 0;
		while(i < 7){
			i++;
			timer += Time.deltaTime;
			yield return null;
		}
		// Average FPS over 7 frames. For example, a total of 0.1167 s gives a frame value of about
		// 60.
		frame = 1/(timer/7);
	}
}
