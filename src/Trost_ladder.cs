/*
 * The ico_trost item is accepted on this object to lower the ladder. A wrong item returns to its
 * slot with a message, and an empty hand shows a prompt. The final states are saved at click time:
 * the ladder animation, the i05_greben and zClick_truba colliders, and the ladder sprites. The
 * live objects change only in Z1, which runs on the AnimatorEdit.OnClicked after open_lestnica. Z1
 * lifts FullBlock, enables the two colliders and swaps a05_ladder_up for a05_ladder_down.
 */
using UnityEngine;

public class Trost_ladder : MonoBehaviour {
public string _askTrost;
public string _askTrost_ID;
public string _notTrost;
public string _notTrost_ID;
public string _itemName="ico_trost";
void Start(){
// The two messages are resolved from their IDs here, so both ID fields must be set beforehand.
_askTrost=CoreGame.WRX.GetStringByID(_askTrost_ID);
_notTrost=CoreGame.WRX.GetStringByID(_notTrost_ID);}
void OnMouseDown (){
if (Input.GetMouseButtonDown (0)){
if (CoreGame.player.itemInHand==string.Empty){Camera.main.GetComponent<Message_script>()._messageContent=_askTrost;}
else if (CoreGame.player.itemInHand==_itemName){
GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled =true;
// Disabling zApply_trost before the animation stops a second application while FullBlock is up.
GameObject.Find("zApply_trost").GetComponent<Collider2D>().enabled=false;
CoreGame.SaveProfile.SaveAnimationState("lestnitca","state_down",Application.loadedLevelName);
CoreGame.SaveProfile.SaveXML("i05_greben","Collider",Application.loadedLevelName);
CoreGame.SaveProfile.SaveXML("zClick_truba","Collider",Application.loadedLevelName);
CoreGame.SaveProfile.SaveXML("zApply_trost",Application.loadedLevelName);
CoreGame.SaveProfile.SaveXML("a05_ladder_down","SpriteOn",Application.loadedLevelName);
// SaveXML with no state argument is used for the objects being turned off, while "Collider" and
// "SpriteOn" mark the ones being turned on.
CoreGame.SaveProfile.SaveXML("a05_ladder_up",Application.loadedLevelName);
AnimatorEdit.OnClicked+=Z1;
GameObject.Find(CoreGame.player.currSlot).GetComponent<PickInventory>().CleanInventory();
StartCoroutine(AnimatorEdit.FinishAnimation(GameObject.Find("lestnitca").transform, "open_lestnica"));
} else {
StartCoroutine(GameObject.Find(CoreGame.player.currSlot).GetComponent<PickInventory>().GoHome());
Camera.main.GetComponent<Message_script>()._messageContent=_notTrost;
}}}
		
void Z1(){
	GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled=false;
	AnimatorEdit.OnClicked-=Z1;
	GameObject.Find("i05_greben").GetComponent<Collider2D>().enabled=true;
	GameObject.Find("zClick_truba").GetComponent<Collider2D>().enabled=true;
	GameObject.Find("a05_ladder_up").GetComponent<SpriteRenderer>().enabled = false;
	GameObject.Find("a05_ladder_down").GetComponent<SpriteRenderer>().enabled = true;
}
}
