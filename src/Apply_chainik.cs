/*
 * A click on this object is checked against the item in the player's hand. An empty hand shows a
 * prompt. ico_teapot_full is consumed and starts the chainik animation. ico_teapot, ico_cofeegrain
 * or any other item goes back to its slot with its own message. Z1 runs on the
 * AnimatorEdit.OnClicked after the animation. It lifts FullBlock and enables the aApply_cofeegrain
 * collider and the a06_Pub_chaynik sprite, which opens the next step, Apply_cofeegrain.
 */
using UnityEngine;

public class Apply_chainik : MonoBehaviour {
public string _askTeapot;
public string _askTeapot_ID;
public string _notTeapot;
public string _notTeapot_ID;
public string _notFullTeapot;
public string _notFullTeapot_ID;
public string _notCofee;
public string _notCofee_ID;
public string _itemName="ico_teapot_full";

/// <summary>
/// Replaces each message field with the string looked up from its ID, so the *_ID fields must be
/// filled in before Start runs.
/// </summary>
void Start(){
_askTeapot=CoreGame.WRX.GetStringByID(_askTeapot_ID);
_notTeapot=CoreGame.WRX.GetStringByID(_notTeapot_ID);
_notFullTeapot=CoreGame.WRX.GetStringByID(_notFullTeapot_ID);
_notCofee=CoreGame.WRX.GetStringByID(_notCofee_ID);
}
void OnMouseDown (){
if (Input.GetMouseButtonDown (0)){
if (CoreGame.player.itemInHand==string.Empty){Camera.main.GetComponent<Message_script>()._messageContent=_askTeapot;}

else if (CoreGame.player.itemInHand==_itemName){
	// The held item is removed first, then FullBlock blocks input until Z1 runs.
	GameObject.Find(CoreGame.player.currSlot).GetComponent<PickInventory>().CleanInventory();
	GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled=true;
	// Disabling this collider and saving it under gameObject.name keeps the teapot from being
	// applied twice, including after a reload.
	gameObject.GetComponent<Collider2D>().enabled=false;
	CoreGame.SaveProfile.SaveXML(gameObject.name, Application.loadedLevelName);
	// The saved states of aApply_cofeegrain and a06_Pub_chaynik are written now, but the live
	// objects only change in Z1.
	CoreGame.SaveProfile.SaveXML("aApply_cofeegrain","Collider",Application.loadedLevelName);
	CoreGame.SaveProfile.SaveXML("a06_Pub_chaynik","SpriteOn",Application.loadedLevelName);
	AnimatorEdit.OnClicked+=Z1;
	StartCoroutine(AnimatorEdit.FinishAnimation(GameObject.Find("chainik").transform, "set_chainik"));
	CoreGame.SaveProfile.SaveAnimationState("chainik", "state_chainik", Application.loadedLevelName);
}
else if (CoreGame.player.itemInHand=="ico_teapot"){
	StartCoroutine(GameObject.Find(CoreGame.player.currSlot).GetComponent<PickInventory>().GoHome());
	Camera.main.GetComponent<Message_script>()._messageContent=_notFullTeapot;}
else  if (CoreGame.player.itemInHand=="ico_cofeegrain"){
	StartCoroutine(GameObject.Find(CoreGame.player.currSlot).GetComponent<PickInventory>().GoHome());
	Camera.main.GetComponent<Message_script>()._messageContent=_notCofee;}
else{
StartCoroutine(GameObject.Find(CoreGame.player.currSlot).GetComponent<PickInventory>().GoHome());
Camera.main.GetComponent<Message_script>()._messageContent=_notTeapot;}

}}
		
void Z1(){
	GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled=false;
	AnimatorEdit.OnClicked-=Z1;
	GameObject.Find("aApply_cofeegrain").GetComponent<Collider2D>().enabled =true;
	GameObject.Find("a06_Pub_chaynik").GetComponent<SpriteRenderer>().enabled = true;
}
}
