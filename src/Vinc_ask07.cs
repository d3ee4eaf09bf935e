/*
 * Delivers a text looked up by _VincAsk_ID once: a left click disables this collider, hands the
 * text to the main camera's Message_script and enables zClick_vinc07, recording both collider
 * changes.
 */
using UnityEngine;
using static CoreGame;

public class Vinc_ask07 : MonoBehaviour 
{
	public string _VincAsk;
	public string _VincAsk_ID;
	
	void Start () 
	{
		_VincAsk = WRX.GetStringByID(_VincAsk_ID);
	}


	void OnMouseDown()
	{
		if(Input.GetMouseButtonDown(0))
		{
			GetComponent<Collider2D>().enabled = false;
			SaveProfile.SaveXML(gameObject.name,Application.loadedLevelName);
			Camera.main.GetComponent<Message_script>()._messageContent = _VincAsk;
			GameObject.Find("zClick_vinc07").GetComponent<Collider2D>().enabled = true;
			SaveProfile.SaveXML("zClick_vinc07","Collider",Application.loadedLevelName);
			
		}
	}
	
	
}
