/*
 * Reacts to a click according to the held item: an empty hand shows the _askTreeBootle text,
 * ico_treebootle starts an animation chain, and any other item goes back to its slot with the
 * _notTreeBootle text. The chain runs OnMouseDown, then Z1 on the first AnimatorEdit.OnClicked
 * raise, then Z2 on the next, and each handler unsubscribes itself before subscribing the next
 * one. FullBlock stays enabled from the click until Z2 disables it.
 */
using UnityEngine;

public class Bottle_tree : MonoBehaviour  {
 	public string _askTreeBootle;
	public string _askTreeBootle_ID;

	public string _notTreeBootle;
    public string _notTreeBootle_ID;

	//Название предмета
	public string _itemName = "ico_treebootle";
	/// <summary>
	/// Replaces the inspector texts with the strings looked up by their IDs, so after Start the
	/// _ask and _not fields hold lookup results.
	/// </summary>
	void Start() {
		_askTreeBootle = CoreGame.WRX.GetStringByID(_askTreeBootle_ID);
		_notTreeBootle = CoreGame.WRX.GetStringByID(_notTreeBootle_ID);
	}
	void OnMouseDown() {
		if(!Input.GetMouseButtonDown(0)) return;

		if(CoreGame.player.itemInHand == string.Empty) {
		   Camera.main.GetComponent<Message_script>()._messageContent = _askTreeBootle;
		} else if(CoreGame.player.itemInHand == _itemName) {
            GameObject.Find("zone_KP_tree").GetComponent<Collider2D>().enabled = false;
            GameObject.Find("zone_KP_balka").GetComponent<Collider2D>().enabled = true;
            GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = true;
            AnimatorEdit.OnClicked += Z1;
            GameObject.Find("zApply_bottle").GetComponent<Collider2D>().enabled = false;
            StartCoroutine(AnimatorEdit.FinishAnimation(GameObject.Find("sley_poddereve").transform, "sley_poddereve"));
            CoreGame.SaveProfile.SaveAnimationState("recovery_light", "state_derevo_viroslo", Application.loadedLevelName);
            CoreGame.SaveProfile.SaveXML("zone_KP_tree", Application.loadedLevelName);
            CoreGame.SaveProfile.SaveXML("zone_KP_balka", "Collider", Application.loadedLevelName);
            // The used item is removed from its slot here, while the wrong-item branch only sends
            // it home.
            GameObject.Find(CoreGame.player.currSlot).GetComponent<PickInventory>().CleanInventory();
        }
       else {
            StartCoroutine(GameObject.Find(CoreGame.player.currSlot).GetComponent<PickInventory>().GoHome());
            Camera.main.GetComponent<Message_script>()._messageContent = _notTreeBootle;
        }
    }
    void Z1()
    {
        AnimatorEdit.OnClicked -= Z1;
        // Z2 is subscribed only after Z1 has removed itself, so one OnClicked raise cannot run
        // both steps.
        StartCoroutine(KP_action.currKP.KP_Close(GlobalConstant.currentOpenedKP, false));
        Destroy(GameObject.Find("sley_poddereve1"));
        AnimatorEdit.OnClicked += Z2;
        StartCoroutine(AnimatorEdit.FinishAnimation(GameObject.Find("recovery_light").transform, "derevo_viroslo"));
    }
    void Z2()
    {
        GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = false;
        AnimatorEdit.OnClicked -= Z2;
        GameObject.Find("zone_KP_balka").GetComponent<Collider2D>().enabled = true;
    }
}
