/*
 * Handles a click on a scene object that wants one inventory item. With an empty hand it shows the
 * ask message. A wrong item is sent back to its slot with the refusal message. The matching item
 * is consumed, starts the open animation, and has its new states recorded in the save profile.
 * FullBlock's collider stays on while the animation plays. Z1, hooked to AnimatorEdit.OnClicked,
 * turns that collider off, unhooks itself, sets the open state and enables zone_candle.
 */
using UnityEngine;

public class Bird_skvo: MonoBehaviour {
	public string _askBird;
	public string _askBird_ID;
	public string _notBird;
	public string _notBird_ID;
	
	//	ico_pticabalka
	public string _itemName = "ico_pticabalka";
	
	/// <summary>
	/// Resolves both message texts from their ID fields through CoreGame.WRX, so any text typed
	/// into the text fields in the inspector is overwritten.
	/// </summary>
	void Start ()  {
		_askBird = CoreGame.WRX.GetStringByID ( _askBird_ID );
		_notBird = CoreGame.WRX.GetStringByID ( _notBird_ID );
		
	}
	private void OnMouseDown(){
		
		if(Input.GetMouseButtonDown(0)){
			if (CoreGame.player.itemInHand == string.Empty)	{
				Camera.main.GetComponent<Message_script>()._messageContent = _askBird;
			}else
				if(CoreGame.player.itemInHand == _itemName)	{
					GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = true;
					GameObject.Find("zApply_skvorechnik").GetComponent<Collider2D>().enabled = false;
					AnimatorEdit.OnClicked += Z1;
					GameObject.Find(CoreGame.player.currSlot).GetComponent<PickInventory>().CleanInventory();
					StartCoroutine(AnimatorEdit.FinishAnimation(GameObject.Find("skvorechnik").transform, "open_skvorechnik"));
					CoreGame.SaveProfile.SaveAnimationState("skvorechnik", "state_skvorechnik_open", Application.loadedLevelName);
					CoreGame.SaveProfile.SaveXML("zApply_skvorechnik", Application.loadedLevelName);
					CoreGame.SaveProfile.SaveXML("zone_candle", "Collider", Application.loadedLevelName);
				}else{
					StartCoroutine(GameObject.Find(CoreGame.player.currSlot).GetComponent<PickInventory>().GoHome());
					Camera.main.GetComponent<Message_script>()._messageContent = _notBird;
				}
		}
	}
	private void Z1()	{
		GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = false;
		AnimatorEdit.OnClicked -= Z1;
		StartCoroutine(AnimatorEdit.FinishAnimation(GameObject.Find("skvorechnik").transform, "state_skvorechnik_open"));
		GameObject.Find("zone_candle").GetComponent<Collider2D>().enabled = true;
	}	
}
