using UnityEngine;

public class Ask_vins35 : MonoBehaviour 
{
	void Start()
	{
		//задаем текст вопроса
		_VincAsk=CoreGame.WRX.GetStringByID(_VincAsk_ID);
	}
	/// <summary>
	/// A left click only: it asks Bratavan the question once, then hands the player on to the
	/// zClick_vinc35 zone.
	/// </summary>
	void OnMouseDown()
	{
		if (Input.GetMouseButtonDown(0)) 
		{
			// The zone turns itself off and saves that, so the question cannot be asked again,
			// even after the scene is reloaded.
			gameObject.GetComponent<Collider2D>().enabled=false;
			CoreGame.SaveProfile.SaveXML(gameObject.name,Application.loadedLevelName);
			
			Camera.main.GetComponent<Message_script>()._messageContent=_VincAsk;
			GameObject.Find("zClick_vinc35").GetComponent<Collider2D>().enabled=true;
			CoreGame.SaveProfile.SaveXML("zClick_vinc35","Collider",Application.loadedLevelName);//подсвечиваем зону
		}
	}
	//выпадающий текст Винсента и его ответы
	public string _VincAsk;
	public string _VincAsk_ID;
}
