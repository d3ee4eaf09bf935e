/*
 * Uses ico_shpaga on this object: the item is removed, the opened state of box and four related
 * objects is saved at once, FullBlock is enabled and open_box plays; Z1, on
 * AnimatorEdit.OnClicked, then turns on those objects' colliders and sprite. An empty hand shows
 * _askShpaga, and any other item returns to its slot with _notShpaga.
 */
using UnityEngine;

public class Shpaga_place : MonoBehaviour {
	//Фразы при клике на ящик со шпагой до взятия шпаги, со взятой шпагой
 	public string _askShpaga;
	public string _askShpaga_ID;

	public string _notShpaga;
    public string _notShpaga_ID;

	//Название предмета
	public string _itemName = "ico_shpaga";
	void Start() {
		_askShpaga = CoreGame.WRX.GetStringByID(_askShpaga_ID);
		_notShpaga = CoreGame.WRX.GetStringByID(_notShpaga_ID);
	}
	void OnMouseDown() {
		if(!Input.GetMouseButtonDown(0)) return;

		if(CoreGame.player.itemInHand == string.Empty) {
		   Camera.main.GetComponent<Message_script>()._messageContent = _askShpaga;
		} else if(CoreGame.player.itemInHand == _itemName) {
            GameObject.Find(CoreGame.player.currSlot).GetComponent<PickInventory>().CleanInventory();
			GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = true;
			CoreGame.SaveProfile.SaveAnimationState("box", "state_open_box", Application.loadedLevelName);
			// These records describe the state that Z1 applies in the scene, and they are written
			// before the animation finishes.
			CoreGame.SaveProfile.SaveXML("i01_kolco1", "Collider", Application.loadedLevelName);
			CoreGame.SaveProfile.SaveXML("zone_IE02", "Collider", Application.loadedLevelName);
			CoreGame.SaveProfile.SaveXML("a01_yashik_open", "Collider", Application.loadedLevelName);
			CoreGame.SaveProfile.SaveXML("a01_postbox_open", "SpriteOn", Application.loadedLevelName);
            AnimatorEdit.OnClicked += Z1;
            CoreGame.SaveProfile.SaveXML("a01_shpaga", Application.loadedLevelName);
            GameObject.Find("a01_shpaga").GetComponent<Collider2D>().enabled = false;
            StartCoroutine(AnimatorEdit.FinishAnimation(GameObject.Find("box").transform, "open_box"));
		} else {
			StartCoroutine(GameObject.Find(CoreGame.player.currSlot).GetComponent<PickInventory>().GoHome());
		    Camera.main.GetComponent<Message_script>()._messageContent = _notShpaga;
		}
	}
    void Z1()
    {
        GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = false;
        AnimatorEdit.OnClicked -= Z1;
        // Z1 enables exactly the objects recorded in OnMouseDown, so scene and profile agree once
        // it runs.
        GameObject.Find("i01_kolco1").GetComponent<Collider2D>().enabled = true;
			GameObject.Find("zone_IE02").GetComponent<Collider2D>().enabled = true;
			GameObject.Find("a01_yashik_open").GetComponent<Collider2D>().enabled = true;
			GameObject.Find("a01_postbox_open").GetComponent<SpriteRenderer>().enabled = true;
    }
}
