/*
 * A left click is handled according to the held item. An empty hand shows _askGreben. The item
 * named _itemName is used up, this zone is disabled and stoika plays beret_greben. Any other item
 * goes back with _notGreben. The callback unblocks input and opens the zona_rap3 dialog.
 * StartEvent06 starts Z3 when that dialog closes.
 */
using UnityEngine;
using static CoreGame;

public class Greben_rap : MonoBehaviour
{

	public string _askGreben;
	public string _askGreben_ID;
	public string _notGreben;
	public string _notGreben_ID;
	public string _itemName = "ico_greben";
	void Start()
	{
		_askGreben = WRX.GetStringByID(_askGreben_ID);
		_notGreben = WRX.GetStringByID(_notGreben_ID);
	}
	void OnMouseDown()
	{
		if (Input.GetMouseButtonDown(0))
		{
			if (player.itemInHand==string.Empty)
			{
				Camera.main.GetComponent<Message_script>()._messageContent=_askGreben;
			}
			else if (player.itemInHand==_itemName)
			{
				GameObject.Find(player.currSlot).GetComponent<PickInventory>().CleanInventory();
				GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = true;
				gameObject.GetComponent<Collider2D>().enabled = false;
				// The entry is saved under this object's own name, so it follows any rename of the
				// GameObject.
				SaveProfile.SaveXML(gameObject.name,Application.loadedLevelName);
				AnimatorEdit.OnClicked += OnAnimationFinished;
				StartCoroutine(AnimatorEdit.FinishAnimation(GameObject.Find("stoika").transform,"beret_greben"));
				SaveProfile.SaveAnimationState("stoika","parpucel_default",Application.loadedLevelName);	
			}
			else
			{
				// GoHome is a coroutine on the slot's PickInventory, so it has to be started here
				// rather than called directly.
				StartCoroutine(GameObject.Find(player.currSlot).GetComponent<PickInventory>().GoHome());
				Camera.main.GetComponent<Message_script>()._messageContent=_notGreben;
			}
		}
	}

	private void OnAnimationFinished()
	{
		GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = false;
		AnimatorEdit.OnClicked -= OnAnimationFinished;
		GameObject.Find("zona_rap3").GetComponent<Dialog>().OnMouseDown();
	}
}
