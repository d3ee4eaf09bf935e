/*
 * Handles a click on a pickable scene item: it opens the pick window, fires eventPick at once and
 * endMove when that window closes, saves the pickup, and destroys itself two frames later.
 */
using UnityEngine;
using System.Collections;

public class PickItem : MonoBehaviour {
	public Texture icoObject;							//иконка с поиском
	public Texture unassembled;							//иконка для билда
	public Texture collected;							//иконка для билда
	public delegate void Action();
	public Action eventPick;							//событие по обработке предмета
	public Action endMove;								//событие после окончания обработки предмета
	public GameObject showObj;							//Объект для поиска
	public string nameAction;							//Имя действия
	public int AllCount = 1;							//Количество частей

	public void OnMouseDown(){
		string tmpU = null;
		string tmpC = null;
		// Part texture names are passed only when both textures are set; otherwise both stay null.
		if(unassembled != null && collected != null){
			tmpU = unassembled.name;
			tmpC = collected.name;
		}
		if(CoreGame.player.itemInHand == string.Empty && nameAction == string.Empty){
			CoreGame.WPI.Open(icoObject.name, tmpU, tmpC, AllCount);
			// The handler is added to the static WindowPickItem.CM and clears endMove after use,
			// so endMove runs at most once.
			WindowPickItem.CM += delegate {
				if(endMove != null){
					endMove();
					endMove = null;
				}
			};
			if(eventPick != null){
				eventPick();
				eventPick = null;
			}
			CoreGame.SaveProfile.SaveXML(transform.name, Application.loadedLevelName);
			StartCoroutine("waitFrame");
		}
	}

	void CloseTable(){
		GameObject.Find("BlockItem").GetComponent<PolygonCollider2D>().enabled = true;
	}

	IEnumerator waitFrame(){
		int i = 0;
		while(i < 2){
			yield return null;
			i++;
		}
		Destroy(gameObject);
	}
}
