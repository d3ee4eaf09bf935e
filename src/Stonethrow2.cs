/*
 * Second stone push, with the same three-way click handling as Stonethrow1: the ask text with an
 * empty hand, the push_stone2 animation with an accepted item, and the refusal text plus item
 * return otherwise. Here the saved kreststone state is state_end_anim. The collider that is saved
 * and later enabled belongs to i21_doloto, whose pick Events_21 handles. Both item names default
 * to the same value.
 */
using UnityEngine;

public class Stonethrow2 : MonoBehaviour 
{
	public string _askText;
	public string _askText_ID;
	public string _notText;
	public string _notText_ID;
	public string _itemName = "ico_cagehandle";
	public string _itemName1 = "ico_cagehandle";
	
	
	void Start ()
	{
	 _askText = CoreGame.WRX.GetStringByID(_askText_ID);
	 _notText = CoreGame.WRX.GetStringByID(_notText_ID);
	}
	
	
	void OnMouseDown ()
	{
		  if (Input.GetMouseButtonDown(0)) 
		{
		if (CoreGame.player.itemInHand == string.Empty)
		  {
		  Camera.main.GetComponent<Message_script>()._messageContent = _askText;
		  }
		else if (CoreGame.player.itemInHand == _itemName || CoreGame.player.itemInHand == _itemName1)
			{
			// The held item is cleared and this collider disabled before saving, so this zone
			// takes no further clicks that would restart the animation.
			MoveItem.currMoveItem.ClearItem();
			gameObject.GetComponent<Collider2D>().enabled = false;
			CoreGame.SaveProfile.SaveXML(gameObject.name, Application.loadedLevelName);
			
			CoreGame.SaveProfile.SaveXML("i21_doloto", "Collider", Application.loadedLevelName);
			GameObject.Find ("FullBlock").GetComponent<Collider2D>().enabled = true;
			
			CoreGame.SaveProfile.SaveAnimationState("kreststone", "state_end_anim", Application.loadedLevelName);
			
			AnimatorEdit.OnClicked += Z1;
			StartCoroutine(AnimatorEdit.FinishAnimation(GameObject.Find ("kreststone").transform, "push_stone2"));
			}
		  else {
			  StartCoroutine(GameObject.Find(CoreGame.player.currSlot).GetComponent<PickInventory>().GoHome());
			  Camera.main.GetComponent<Message_script>()._messageContent = _notText;
			  }
		}
	}
	
	void Z1 ()
	{
	GameObject.Find ("FullBlock").GetComponent<Collider2D>().enabled = false;
	
	// Отключить эту функцию от оповещений!
	AnimatorEdit.OnClicked -= Z1;
		
	GameObject.Find ("i21_doloto").GetComponent<Collider2D>().enabled = true;	
	}
}
