/*
 * On a click, an empty hand shows the _ChainikAsk message looked up in Start, and any held item is
 * sent back to its slot through GoHome.
 */
using UnityEngine;

public class Click_chainik : MonoBehaviour {
public string _ChainikAsk;
public string _ChainikAsk_ID;

void Start(){
_ChainikAsk=CoreGame.WRX.GetStringByID(_ChainikAsk_ID);
}

void OnMouseDown () {
	if (CoreGame.player.itemInHand==string.Empty){Camera.main.GetComponent<Message_script>()._messageContent=_ChainikAsk;}
	else {
		StartCoroutine(GameObject.Find(CoreGame.player.currSlot).GetComponent<PickInventory>().GoHome());
	}
}
}
