/*
 * Resolves _RapAsk from _RapAsk_ID through WRX in Start and shows it through the camera's
 * Message_script on each left click.
 */
using UnityEngine;
using static CoreGame;


public class Click_rap : MonoBehaviour
{
	public string _RapAsk;
	public string _RapAsk_ID;
	void Start()
	{
		_RapAsk = WRX.GetStringByID(_RapAsk_ID);
	}

	void OnMouseDown()
	{
		if (Input.GetMouseButtonDown(0))
		{
			Camera.main.GetComponent<Message_script>()._messageContent = _RapAsk;
		}
	}
}
