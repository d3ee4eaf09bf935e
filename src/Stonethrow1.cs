/*
 * First of two stone pushes. A click with an empty hand shows the ask text, a click with either
 * accepted item consumes it, saves the state and plays push_stone1, and any other item goes back
 * to its slot with the refusal text. Both texts are looked up by ID in Start. Z1 runs on
 * AnimatorEdit.OnClicked after the animation, shows the s21_firststone text and enables
 * zApply_stone2.
 */
using UnityEngine;

public class Stonethrow1 : MonoBehaviour 
{
	public string _askText;
	public string _askText_ID;
	public string _notText;
	public string _notText_ID;
	/// <summary>
	/// Both names default to the same item, so only one item is accepted until one of them is
	/// changed in the inspector.
	/// </summary>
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
			MoveItem.currMoveItem.ClearItem();
			
			gameObject.GetComponent<Collider2D>().enabled = false;
			CoreGame.SaveProfile.SaveXML(gameObject.name, Application.loadedLevelName);
			
			CoreGame.SaveProfile.SaveXML("zApply_stone2", "Collider", Application.loadedLevelName);
			GameObject.Find ("FullBlock").GetComponent<Collider2D>().enabled = true;
			
			CoreGame.SaveProfile.SaveAnimationState("kreststone", "StartState", Application.loadedLevelName);
			
			AnimatorEdit.OnClicked += Z1;
			StartCoroutine(AnimatorEdit.FinishAnimation(GameObject.Find ("kreststone").transform, "push_stone1"));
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
	
	
	Camera.main.GetComponent<Message_script>()._messageContent = CoreGame.WRX.GetStringByID("s21_firststone");
	GameObject.Find ("zApply_stone2").GetComponent<Collider2D>().enabled = true;	
	}
}
