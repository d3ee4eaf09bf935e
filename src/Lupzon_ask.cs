/*
 * Shows the loupe hint text on a left click, but only while GlobalConstant._lupeInHand is false;
 * Start looks up the text by its ID.
 */
using UnityEngine;

public class Lupzon_ask : MonoBehaviour {
	public string _LupaAsk;  
	public string	_LupaAsk_ID;
	
	void Start () {
		_LupaAsk =CoreGame.WRX.GetStringByID(_LupaAsk_ID);
	}
	private void OnMouseDown()
	{
		if(!GlobalConstant._lupeInHand)
		if (Input.GetMouseButtonDown (0)) {	
			Camera.main.GetComponent<Message_script>()._messageContent = _LupaAsk;
			
		}
	}
}
