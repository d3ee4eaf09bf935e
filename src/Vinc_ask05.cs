/*
 * A left-click disables and saves this object's own collider, shows the _VincAsk message, and
 * enables and saves zClick_vinc05. The message therefore appears only once per save.
 */
using UnityEngine;

public class Vinc_ask05 : MonoBehaviour {
public string _VincAsk;
public string _VincAsk_ID;

void Start(){
_VincAsk=CoreGame.WRX.GetStringByID(_VincAsk_ID);
}

void OnMouseDown () {
	if (Input.GetMouseButtonDown (0))
	{
		gameObject.GetComponent<Collider2D>().enabled=false;
		CoreGame.SaveProfile.SaveXML(gameObject.name, Application.loadedLevelName);
		Camera.main.GetComponent<Message_script>()._messageContent=_VincAsk;
		GameObject.Find("zClick_vinc05").GetComponent<Collider2D>().enabled=true;
		CoreGame.SaveProfile.SaveXML("zClick_vinc05", "Collider", Application.loadedLevelName);
	}
}
}
