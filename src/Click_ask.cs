using UnityEngine;
using static CoreGame;

/// <summary>
/// Shows the localized _AskText message on a left click, whatever the player holds.
/// </summary>
public class Click_ask : MonoBehaviour {

	public string _AskText;
	public string _AskText_ID;
	// Use this for initialization
	void Start () {
		// The inspector text is replaced by the string looked up from _AskText_ID.
		_AskText = WRX.GetStringByID(_AskText_ID);
	}
	
	void OnMouseDown()
	{ 
		//если кликнули левой кнопкой мыши (или провели пальцем по экрану)
		if (Input.GetMouseButtonDown(0))
		{
			Camera.main.GetComponent<Message_script>()._messageContent = _AskText;
		}
	}
}
