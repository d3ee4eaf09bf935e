/*
 * An empty-handed click shows the localized _ShieldAsk text; any held item is only sent back to
 * its slot, with no message.
 */
using UnityEngine;

public class Shield_ask : MonoBehaviour {
	public string _ShieldAsk;
	public string _ShieldAsk_ID;
	
	
	// Use this for initialization
	void Start () {
		_ShieldAsk = CoreGame.WRX.GetStringByID(_ShieldAsk_ID);
	}
	
	void OnMouseDown() {
		
		if (CoreGame.player.itemInHand == string.Empty)
		{
			Camera.main.GetComponent<Message_script>()._messageContent = _ShieldAsk;
		}
		else
		{
			StartCoroutine(GameObject.Find(CoreGame.player.currSlot).GetComponent<PickInventory>().GoHome());
		}
	}
}
