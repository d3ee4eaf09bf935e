/*
 * A held ico_cofeegrain is accepted on this object and plays the chainik_zerna animation. After
 * that, the coffee flag is set on zKP_stol's Plita_check. If that component's fire flag is still
 * false, Z1 prompts for the fire and enables zClick_chainik. Click_fire sets the fire flag from
 * its own Z1, so together the two scripts fill both conditions on Plita_check.
 */
using UnityEngine;

public class Apply_cofeegrain : MonoBehaviour {
public string _askCofeegrain;
public string _askCofeegrain_ID;
public string _notCofeegrain;
public string _notCofeegrain_ID;
public string _itemName="ico_cofeegrain";
/// <summary>
/// A static initializer, so the s06_askclickfire lookup runs once for the type, before its first
/// use, rather than once per instance.
/// </summary>
static string askfire = CoreGame.WRX.GetStringByID("s06_askclickfire");


void Start(){
_askCofeegrain=CoreGame.WRX.GetStringByID(_askCofeegrain_ID);
_notCofeegrain=CoreGame.WRX.GetStringByID(_notCofeegrain_ID);
}
void OnMouseDown (){
	if (Input.GetMouseButtonDown (0)){
	
	if (CoreGame.player.itemInHand==string.Empty){Camera.main.GetComponent<Message_script>()._messageContent=_askCofeegrain;}
	
	else if (CoreGame.player.itemInHand==_itemName){
		GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = true;
		GameObject.Find("aApply_cofeegrain").GetComponent<Collider2D>().enabled = false;
		CoreGame.SaveProfile.SaveXML("aApply_cofeegrain",Application.loadedLevelName);
		// The saved _coffee value is written at click time, while the live field is set only later
		// in Z1.
		CoreGame.SaveProfile.SaveParam("zKP_stol", "Plita_check", "_coffee", true, Application.loadedLevelName);
		AnimatorEdit.OnClicked+=Z1;
		GameObject.Find(CoreGame.player.currSlot).GetComponent<PickInventory>().CleanInventory();
		StartCoroutine(AnimatorEdit.FinishAnimation(GameObject.Find("chainik").transform, "chainik_zerna"));
		CoreGame.SaveProfile.SaveAnimationState("chainik", "state_chainik 0 0", Application.loadedLevelName);
	}
	else{StartCoroutine(GameObject.Find(CoreGame.player.currSlot).GetComponent<PickInventory>().GoHome());
Camera.main.GetComponent<Message_script>()._messageContent=_notCofeegrain;}

}}
		
void Z1(){
	GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled=false;
	AnimatorEdit.OnClicked-=Z1;

	// The live flag is set after the animation click. Until then, Plita_check still sees _coffee
	// as false.
	GameObject.Find("zKP_stol").GetComponent<Plita_check>()._coffee=true;
	// When _fire is already true, Z1 ends here without prompting or enabling zClick_chainik.
	if (!GameObject.Find("zKP_stol").GetComponent<Plita_check>()._fire)
		{
			Camera.main.GetComponent<Message_script>()._messageContent=askfire;
			GameObject.Find("zClick_chainik").GetComponent<Collider2D>().enabled=true;
			CoreGame.SaveProfile.SaveXML("zClick_chainik","Collider", Application.loadedLevelName);
		}	
	
}
}
