/*
 * One-time click: shows the _VincAsk text, disables and saves this collider, and enables and saves
 * zClick_vincpros's collider instead.
 */
using UnityEngine;

public class Vinc_ask01 : MonoBehaviour {

 	public string _VincAsk;
	public string _VincAsk_ID;

	void Start() {
		_VincAsk = CoreGame.WRX.GetStringByID(_VincAsk_ID);
	} 
	void OnMouseDown() {
		if(!Input.GetMouseButtonDown(0)) return;

        // Disabled first, so a second click cannot repeat the message.
        GetComponent<Collider2D>().enabled = false;
        CoreGame.SaveProfile.SaveXML(gameObject.name, Application.loadedLevelName);

		Camera.main.GetComponent<Message_script>()._messageContent = _VincAsk;
		GameObject.Find("zClick_vincpros").GetComponent<Collider2D>().enabled=true;
		CoreGame.SaveProfile.SaveXML("zClick_vincpros", "Collider", Application.loadedLevelName);
	}
}
