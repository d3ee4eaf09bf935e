/*
 * Responds to a left click on an object. With an empty hand it enables FullBlock's collider,
 * subscribes Z1 to AnimatorEdit.OnClicked and plays balkon_zakrit; with any item held it runs the
 * slot's GoHome coroutine and shows the refusal text. Z1 then disables FullBlock, unsubscribes
 * itself and shows the ask text.
 */
using UnityEngine;

public class Click_handle : MonoBehaviour {
	public string _askFirecandle;  
	public string	_askFirecandle_ID;
	public string _notFirecandle;
	public string	_notFirecandle_ID;
	
	void Start () {
		_askFirecandle =CoreGame.WRX.GetStringByID(_askFirecandle_ID);
		_notFirecandle =CoreGame.WRX.GetStringByID(_notFirecandle_ID);
	}
	
	private void OnMouseDown()
	{
		if (Input.GetMouseButtonDown (0)) {
			if (CoreGame.player.itemInHand == string.Empty) 
			{
				GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled=true;
				AnimatorEdit.OnClicked+=Z1;
				StartCoroutine(AnimatorEdit.FinishAnimation(GameObject.Find("balkon_zakrit").transform,"balkon_zakrit"));
			}	
			else
			{	
				StartCoroutine(GameObject.Find(CoreGame.player.currSlot).GetComponent<PickInventory>().GoHome());				
				Camera.main.GetComponent<Message_script>()._messageContent = _notFirecandle;				
			}
		}
	}
	private void Z1()
	{
			GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled=false;
			AnimatorEdit.OnClicked-=Z1;
			Camera.main.GetComponent<Message_script>()._messageContent = _askFirecandle;
	}
}
