/*
 * Applies the ico_fenix item to this object: an empty hand shows _askFenix1, a wrong item goes
 * back to its slot with _notFenix1, and the right item removes a01_lentu, enables and saves
 * zone_lestnica, closes the open KP view, returns the item and marks the target location
 * openActivate on the global map. DestrKP finishes the cleanup one second later.
 */
using UnityEngine;
using System.Collections;

public class Fenix_lent : MonoBehaviour {
	//Фразы при клике на кошку, оторванную от доски, вторую треть лестницы
 	public string _askFenix1;
	public string _askFenix1_ID;

	public string _notFenix1;
    public string _notFenix1_ID;

	//Название предмета
	public string _itemName = "ico_fenix";
	void Start() {
		_askFenix1 = CoreGame.WRX.GetStringByID(_askFenix1_ID);
		_notFenix1 = CoreGame.WRX.GetStringByID(_notFenix1_ID);
	}
	void OnMouseDown() {
		if(!Input.GetMouseButtonDown(0)) return;

		if(CoreGame.player.itemInHand == string.Empty) {
		   Camera.main.GetComponent<Message_script>()._messageContent = _askFenix1;
		} else if(CoreGame.player.itemInHand == _itemName) {
            
		    Destroy(GameObject.Find("a01_lentu"));
		    GameObject.Find("zone_lestnica").GetComponent<BoxCollider2D>().enabled = true;
			CoreGame.SaveProfile.SaveXML("zone_lestnica", "Collider", Application.loadedLevelName);
			CoreGame.SaveProfile.SaveXML("a01_lentu", Application.loadedLevelName);
			StartCoroutine(KP_action.currKP.KP_Close(GlobalConstant.currentOpenedKP, false));
			StartCoroutine(GameObject.Find(CoreGame.player.currSlot).GetComponent<PickInventory>().GoHome());
			// The location comes from zone_KP_lentu's HintChangeScene, which must be read now,
			// before DestrKP destroys that object.
			GlobalMap.GM.GetLocations(GameObject.Find("zone_KP_lentu").GetComponent<HintChangeScene>().LocationScene).CurState = Location.StateLocation.openActivate;
			StartCoroutine(DestrKP());
		} else {
			StartCoroutine(GameObject.Find(CoreGame.player.currSlot).GetComponent<PickInventory>().GoHome());
		    Camera.main.GetComponent<Message_script>()._messageContent = _notFenix1;
		}
	}

	IEnumerator DestrKP () {
        // zone_KP_lentu is destroyed only after a one-second wait, while the KP_Close coroutine
        // started in OnMouseDown keeps running.
        yield return new WaitForSeconds(1f);
		GameObject.Find("Blockirator").GetComponent<PolygonCollider2D>().enabled = false;
        CoreGame.SaveProfile.SaveXML("zKP_lentu", Application.loadedLevelName);
        CoreGame.SaveProfile.SaveXML("zone_KP_lentu", Application.loadedLevelName);
        CoreGame.SaveProfile.SaveXML("a01_lentu", Application.loadedLevelName);
		Destroy(GameObject.Find("zone_KP_lentu"));
	}
}
