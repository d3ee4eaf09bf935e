/*
 * A left click is handled according to the item in hand. With nothing held, the ask text is shown.
 * The item named _itemName is used up: the zone is disabled and stoika plays parpucel_coffe. Any
 * other item returns to its slot and the refusal text is shown. The animation callback unblocks
 * input and opens the zona_rap7 dialog directly.
 */
using UnityEngine;
using static CoreGame;


public class Coffee_rap : MonoBehaviour
{
	public string _askCoffee;
	public string _askCoffee_ID;
	public string _notCoffee;
	public string _notCoffee_ID;
	public string _itemName = "ico_chashkacoffee";
	void Start()
	{
		_askCoffee = WRX.GetStringByID(_askCoffee_ID);
		_notCoffee = WRX.GetStringByID(_notCoffee_ID);
	}
	void OnMouseDown()
	{
		if (Input.GetMouseButtonDown(0))
		{
			if (player.itemInHand==string.Empty)
			{
				Camera.main.GetComponent<Message_script>()._messageContent=_askCoffee;
			}
			else if (player.itemInHand==_itemName)
			{
				GameObject.Find(player.currSlot).GetComponent<PickInventory>().CleanInventory();
				GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = true;
				// This zone's own collider is switched off and its name is saved, so the exchange
				// cannot start a second time.
				gameObject.GetComponent<Collider2D>().enabled = false;
				SaveProfile.SaveXML(gameObject.name,Application.loadedLevelName);
				AnimatorEdit.OnClicked += OnAnimationFinished;
				StartCoroutine(AnimatorEdit.FinishAnimation(GameObject.Find("stoika").transform,"parpucel_coffe"));
				// The saved stoika state is parpucel_default, not the clip being played, so a
				// reload shows that state.
				SaveProfile.SaveAnimationState("stoika","parpucel_default",Application.loadedLevelName);
				GameObject.Find("a06_rapchilly").GetComponent<SpriteRenderer>().enabled = false; 
				SaveProfile.SaveXML("a06_rapchilly",Application.loadedLevelName);
			}
			else
			{
				StartCoroutine(GameObject.Find(player.currSlot).GetComponent<PickInventory>().GoHome());
				Camera.main.GetComponent<Message_script>()._messageContent=_notCoffee;
			}
		}
	}

	private void OnAnimationFinished()
	{
		GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = false;
		AnimatorEdit.OnClicked -= OnAnimationFinished;
		GameObject.Find("zona_rap7").GetComponent<Dialog>().OnMouseDown();
	}
}
