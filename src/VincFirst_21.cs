/*
 * A first left click disables this collider and saves that, shows the ask text looked up in Start,
 * and enables and saves the VincStat collider, so this runs once.
 */
using UnityEngine;

public class VincFirst_21 : MonoBehaviour 
{
	public string _VincAsk;
	public string _VincAsk_ID;
	
	void Start ()
	{
	 _VincAsk = CoreGame.WRX.GetStringByID(_VincAsk_ID);
	}
	
	void OnMouseDown()
	{
	if (Input.GetMouseButtonDown(0))
	{
	gameObject.GetComponent<Collider2D>().enabled = false;
	CoreGame.SaveProfile.SaveXML(gameObject.name, Application.loadedLevelName);
	Camera.main.GetComponent<Message_script>()._messageContent = _VincAsk;
	GameObject.Find ("VincStat").GetComponent<Collider2D>().enabled = true;
	CoreGame.SaveProfile.SaveXML("VincStat", "Collider", Application.loadedLevelName);
	}
	}
}
