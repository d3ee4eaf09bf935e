/*
 * Answers a click on this object: an empty hand shows _AskWrong, and any held item is sent back to
 * its slot with _ApplyWrong shown.
 */
using UnityEngine;

public class Click_apply_wrong : MonoBehaviour {
	
	public string _Ask_wrong_ID;
	public string _ApplyWrong_ID;
	public string _AskWrong;
	public string _ApplyWrong;
	
	// Use this for initialization
	void Start () {
		// The text fields are overwritten here from their ID fields, so Inspector values for them
		// are replaced.
		_AskWrong = CoreGame.WRX.GetStringByID(_Ask_wrong_ID);
		_ApplyWrong = CoreGame.WRX.GetStringByID(_ApplyWrong_ID); 		
	}
	
	void OnMouseDown() {
		
		if(CoreGame.player.itemInHand == string.Empty)
		{
			Camera.main.GetComponent<Message_script>()._messageContent = _AskWrong;
		}
		else
		{
			StartCoroutine(GameObject.Find(CoreGame.player.currSlot).GetComponent<PickInventory>().GoHome());
			Camera.main.GetComponent<Message_script>()._messageContent = _ApplyWrong;
		}
	}
}
