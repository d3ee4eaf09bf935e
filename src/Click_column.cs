/*
 * Shows one of two texts when the column is clicked, picked by whether the player's hand is empty.
 * With an item in hand it shows the refusal text and starts GoHome on the current slot. Both texts
 * are read from their IDs once, in Start.
 */
using UnityEngine;

public class Click_column : MonoBehaviour 
{
	void Start()
	{
		//задаем строку
		_LukAsk=CoreGame.WRX.GetStringByID(_LukAsk_ID);
		_NotLukAsk=CoreGame.WRX.GetStringByID(_NotLukAsk_ID);
	}
	void OnMouseDown()
	{
		if (CoreGame.player.itemInHand==string.Empty)
			Camera.main.GetComponent<Message_script>()._messageContent=_LukAsk;
		else
		{
			Camera.main.GetComponent<Message_script>()._messageContent=_NotLukAsk;
			StartCoroutine(GameObject.Find(CoreGame.player.currSlot).GetComponent<PickInventory>().GoHome());
		}
	}
	//текст о мистике
	public string _LukAsk;
	public string _NotLukAsk;
	public string _LukAsk_ID;
	public string _NotLukAsk_ID;
}
