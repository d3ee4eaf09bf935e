/*
 * Start fetches _ZoneAsk by _ZoneAsk_ID. A left click hands that text to the main camera's
 * Message_script.
 */
using UnityEngine;

public class Click_perehod : MonoBehaviour {
	public string _ZoneAsk;
	public string _ZoneAsk_ID;
	
	
	void Start () {
		_ZoneAsk = CoreGame.WRX.GetStringByID(_ZoneAsk_ID);
	}
	
	void OnMouseDown () {
		if (Input.GetMouseButtonDown(0)) {
			Camera.main.GetComponent<Message_script>()._messageContent = _ZoneAsk;
		}
	}
}
