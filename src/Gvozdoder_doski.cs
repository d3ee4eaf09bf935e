/*
 * Handles using the ico_gvozdoder item on this object; an empty hand shows _askGvozdoder and any
 * other item returns to its slot with _notGvozdoder. With the right item, OnMouseDown saves the
 * final state first, removes the item, destroys the three a01_doska objects, shows three
 * replacement sprites, enables FullBlock and plays open_door1. Z1, on AnimatorEdit.OnClicked,
 * applies the rest in the scene, closes the KP view, plays this object's AudioSource and marks the
 * zone_kamorka location openActivate.
 */
using UnityEngine;

public class Gvozdoder_doski : MonoBehaviour {
	//Фразы при клике на дверь до взятия гвоздодера, со взятым гвоздодером
 	public string _askGvozdoder;
	public string _askGvozdoder_ID;

	public string _notGvozdoder;
    public string _notGvozdoder_ID;

	//Название предмета
	public string _itemName = "ico_gvozdoder";
	void Start() {
		_askGvozdoder = CoreGame.WRX.GetStringByID(_askGvozdoder_ID);
		_notGvozdoder = CoreGame.WRX.GetStringByID(_notGvozdoder_ID);
	}
	void OnMouseDown() {
		if(!Input.GetMouseButtonDown(0)) return;

		if(CoreGame.player.itemInHand == string.Empty) {
		   Camera.main.GetComponent<Message_script>()._messageContent = _askGvozdoder;
		} else if(CoreGame.player.itemInHand == _itemName) {
			// The profile records are written before the animation, so the saved state already
			// matches the end of the sequence even if Z1 never runs.
			CoreGame.SaveProfile.SaveXML("a01_dver", "SpriteOn", Application.loadedLevelName);
			CoreGame.SaveProfile.SaveXML("zone_kamorka", "Collider", Application.loadedLevelName);
			CoreGame.SaveProfile.SaveXML("a01_doski", Application.loadedLevelName);
			CoreGame.SaveProfile.SaveXML("zone_KP_kamorka", Application.loadedLevelName);

			GameObject.Find("zone_kamorka").GetComponent<Collider2D>().enabled = true;
			GameObject.Find(CoreGame.player.currSlot).GetComponent<PickInventory>().CleanInventory();
			Destroy(GameObject.Find("a01_doska1"));
			Destroy(GameObject.Find("a01_doska2"));
			Destroy(GameObject.Find("a01_doska3"));
			GameObject.Find("01_foyer_kp_kamorka_anim_doska_kp1").GetComponent<SpriteRenderer>().enabled = true;
			GameObject.Find("01_foyer_kp_kamorka_anim_doska_kp2").GetComponent<SpriteRenderer>().enabled = true;
			GameObject.Find("01_foyer_kp_kamorka_anim_doska_kp3").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = true;
            AnimatorEdit.OnClicked += Z1;

            GameObject.Find("gvozdoder_zone").GetComponent<Collider2D>().enabled = false;
            StartCoroutine(AnimatorEdit.FinishAnimation(GameObject.Find("door_dosk").transform, "open_door1"));
		} else {
			StartCoroutine(GameObject.Find(CoreGame.player.currSlot).GetComponent<PickInventory>().GoHome());
		    Camera.main.GetComponent<Message_script>()._messageContent = _notGvozdoder;
		}
	}

    void Z1 () {
        GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = false;
        AnimatorEdit.OnClicked -= Z1;
        Destroy(GameObject.Find("a01_doski"));
        GameObject.Find("zone_KP_kamorka").GetComponent<Collider2D>().enabled = false;
        GameObject.Find("a01_dver").GetComponent<SpriteRenderer>().enabled = true;
        StartCoroutine(KP_action.currKP.KP_Close(GlobalConstant.currentOpenedKP, false));
        GetComponent<AudioSource>().Play();
        // zone_kamorka's collider was enabled in OnMouseDown; here its HintChangeScene supplies
        // the location to open on the global map.
        GlobalMap.GM.GetLocations(GameObject.Find("zone_kamorka").GetComponent<HintChangeScene>().LocationScene).CurState = Location.StateLocation.openActivate;
        // door_dosk is destroyed last, after the animation that ran on it has finished.
        Destroy(GameObject.Find("door_dosk"));
    }
}
