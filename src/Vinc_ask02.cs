/*
 * On a left click, disables this object's collider and saves that, shows the ask text, and enables
 * and saves zClick_bird's collider.
 */
using UnityEngine;

public class Vinc_ask02 : MonoBehaviour {
	public string _VincAsk;  
	public string	_VincAsk_ID;

	void Start () {
		_VincAsk =CoreGame.WRX.GetStringByID(_VincAsk_ID);
	}

	private void OnMouseDown()
	{			
		if (Input.GetMouseButtonDown (0)) {	
			// With its own collider off, this object cannot be clicked again.
			gameObject.GetComponent<Collider2D>().enabled=false;
			CoreGame.SaveProfile.SaveXML(gameObject.name,Application.loadedLevelName);
			Camera.main.GetComponent<Message_script>()._messageContent = _VincAsk;
			GameObject.Find("zClick_bird").GetComponent<Collider2D>().enabled =true;
			CoreGame.SaveProfile.SaveXML("zClick_bird","Collider",Application.loadedLevelName);

		}		
	}
}
