/*
 * Lets the player place the item named by _itemName onto the korni object. An empty hand shows the
 * ask text, and any other item goes back to its slot with the refusal text. A match consumes the
 * item, plays set_svecha and saves the end state. The saves record the same end state that the
 * click and Z1 apply to the live scene: zApply_phoenix collider on, a04_podcvechnik2 sprite shown
 * and a04_podcvechnik removed.
 */
using UnityEngine;

public class Candle_podsvech: MonoBehaviour {
	public string _askCandle;
	public string _askCandle_ID;
		public string _notCandle;
		public string _notCandle_ID;
		
	public string _itemName = "ico_candle";
	
	void Start ()  {
		_askCandle = CoreGame.WRX.GetStringByID ( _askCandle_ID );
		_notCandle = CoreGame.WRX.GetStringByID ( _notCandle_ID );
		
	}
	private void OnMouseDown(){
		
		if(Input.GetMouseButtonDown(0)){
			if (CoreGame.player.itemInHand == string.Empty)	{
				Camera.main.GetComponent<Message_script>()._messageContent = _askCandle;
			}else
			
				if(CoreGame.player.itemInHand == _itemName)	{
					GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = true;
					GameObject.Find("zApply_candle").GetComponent<Collider2D>().enabled = false;
					AnimatorEdit.OnClicked += Z1;
					GameObject.Find(CoreGame.player.currSlot).GetComponent<PickInventory>().CleanInventory();
					StartCoroutine(AnimatorEdit.FinishAnimation(GameObject.Find("korni").transform, "set_svecha"));
					CoreGame.SaveProfile.SaveAnimationState("korni", "state_svecha", Application.loadedLevelName);
					CoreGame.SaveProfile.SaveXML("zApply_candle", Application.loadedLevelName);
					CoreGame.SaveProfile.SaveXML("zApply_phoenix", "Collider", Application.loadedLevelName);
					CoreGame.SaveProfile.SaveXML("a04_podcvechnik2", "SpriteOn", Application.loadedLevelName);
					CoreGame.SaveProfile.SaveXML("a04_podcvechnik", Application.loadedLevelName);
				}else{
					StartCoroutine(GameObject.Find(CoreGame.player.currSlot).GetComponent<PickInventory>().GoHome());
			                Camera.main.GetComponent<Message_script>()._messageContent = _notCandle;
			                
				}
		}
	}
	/// <summary>
	/// Runs on the first AnimatorEdit.OnClicked after a match, and removing itself from that event
	/// keeps later clicks from repeating it.
	/// </summary>
	private void Z1()	{
		GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = false;
		AnimatorEdit.OnClicked -= Z1;
		StartCoroutine(AnimatorEdit.FinishAnimation(GameObject.Find("korni").transform, "state_svecha"));
		GameObject.Find("zApply_phoenix").GetComponent<Collider2D>().enabled = true;
		GameObject.Find("a04_podcvechnik2").GetComponent<SpriteRenderer>().enabled = true;
		// The object is deactivated rather than hidden, so GameObject.Find can no longer locate it
		// by name after this.
		GameObject.Find("a04_podcvechnik").SetActive(false);
	}
	
}
