/*
 * Handles a click on an object that expects an inventory item. Based on what
 * CoreGame.player.itemInHand holds, it shows a localized message through the camera's
 * Message_script and sends the item back, or it runs the FirstApply, TwoApply and ThreeApply
 * handlers once each. Start replaces the message ID fields with display text from CoreGame.WRX, so
 * from then on the message fields hold display strings. Handlers are added through ApplyEvent. The
 * WriteXML context-menu command writes the current messages back into WS_content.xml.
 */
using UnityEngine;
using System.Collections;
using System.Xml.Linq;
using System.Xml;
using System.Collections.Generic;


public class Apply : MonoBehaviour
{

	/// <summary>
	/// Starts as a string ID and is replaced in Start by the text it resolves to. It is shown when
	/// the held item's name matches name3.
	/// </summary>
	public string id_not_this_item3;
	public Sprite name3;
	public Sprite needItem;
	public Sprite needButNotNow;
	public string _askItem;
	public string _askItem_ID;
	public string _notThisItem;
	public string _notThisItem_ID;
	public string _notItem;
	public string _notItem_ID;
	public WindowPickItem.CloseMove Spike;
	
	
	protected delegate void Action();

	protected event Apply.Action FirstApply;
	protected event Apply.Action TwoApply;
	protected event Apply.Action ThreeApply;

	protected virtual void Start ()
	{
		id_not_this_item3 = CoreGame.WRX.GetStringByID (id_not_this_item3);
		// The underscored text fields are overwritten from their _ID partners, so text typed into
		// them in the inspector does not survive Start, and each _ID field must hold a key that
		// WRX can resolve.
		_askItem = CoreGame.WRX.GetStringByID (_askItem_ID);
		_notItem = CoreGame.WRX.GetStringByID (_notItem_ID);
		_notThisItem = CoreGame.WRX.GetStringByID (_notThisItem_ID);
	}


	protected virtual void OnMouseDown ()
	{
		if (Input.GetMouseButtonDown (0)) {
			
			#region askItem
			if (CoreGame.player.itemInHand == string.Empty) {
				Camera.main.GetComponent<Message_script>()._messageContent = _askItem;
			}

			#endregion

			// Runs only when needButNotNow is assigned and the held item is neither needItem nor
			// needButNotNow. The following branch covers the same mismatch when needButNotNow is
			// unassigned, so at most one of the two fires for a wrong item.
			if (CoreGame.player.itemInHand != string.Empty && CoreGame.player.itemInHand != needItem.name && needButNotNow != null 
				&& CoreGame.player.itemInHand != needButNotNow.name)
				//если выбран какой-нибудь предмет, однако он выбран не тот, что нужен
				//или помечен как ненужный сейчас
			{
				if (CoreGame.player.itemInHand == name3.name)//не эта ручка
				{
					Camera.main.GetComponent<Message_script>()._messageContent = id_not_this_item3;
				} 
				else 
				{
					Camera.main.GetComponent<Message_script>()._messageContent = _notItem;
				}
				
				// A dragged item is cancelled through MoveItem. Otherwise the PickInventory
				// coroutine on the GameObject named by player.currSlot returns the item, so that
				// object must exist.
				if (MoveItem.currMoveItem != null)//если в руке не тот предмет
				{
					MoveItem.currMoveItem.CanselItem();
				}
				else 
				{
					StartCoroutine(GameObject.Find(CoreGame.player.currSlot).GetComponent<PickInventory>().GoHome());
				}
			}

			if (CoreGame.player.itemInHand != string.Empty && CoreGame.player.itemInHand != needItem.name && needButNotNow == null) {
				//если выбран какой-нибудь предмет, однако он выбран не тот, что нужен
				if (CoreGame.player.itemInHand == name3.name)//не эта ручка
				{
					Camera.main.GetComponent<Message_script>()._messageContent = id_not_this_item3;
				} 
				else 
				{
					Camera.main.GetComponent<Message_script>()._messageContent = _notItem;
				}
				
				if (MoveItem.currMoveItem != null)//если в руке не тот предмет
				{
					MoveItem.currMoveItem.CanselItem();
				}
				else 
				{
					StartCoroutine(GameObject.Find(CoreGame.player.currSlot).GetComponent<PickInventory>().GoHome());
				}
			}


			#region notThisItem
			
			// The held item is one the object wants later. It is returned the same way, and
			// _notThisItem is shown.
			if (needButNotNow != null && CoreGame.player.itemInHand == needButNotNow.name) 
			{
				if (MoveItem.currMoveItem != null)
				{
					MoveItem.currMoveItem.CanselItem();
				} 
				else 
				{
					StartCoroutine(GameObject.Find(CoreGame.player.currSlot).GetComponent<PickInventory>().GoHome());
				}
				Camera.main.GetComponent<Message_script>()._messageContent = _notThisItem;
			}
			#endregion

			#region NormalApply
			// Each handler is cleared only after it returns, so it fires once. A handler that
			// throws stays subscribed and runs again on the next matching click. An exception from
			// FirstApply goes to the profile dump, one from TwoApply is discarded, and ThreeApply
			// is not wrapped in a try.
			if (CoreGame.player.itemInHand == needItem.name) {
				if (FirstApply != null)
				{
					try
					{
						FirstApply();
						FirstApply = null;
					}
					catch (System.Exception ex)
					{
						CoreGame.SaveProfile.CreateDump("\nNameGameObject: "+base.gameObject.name+" Exc = "+ex);
					}
				}
				if(TwoApply != null)
				{
					try
					{
						TwoApply();
						TwoApply = null;
					}catch
					{
					}
				}	
				if (ThreeApply != null) {	
					ThreeApply();
					ThreeApply = null;
				}
				// After the handlers, a dragged item is consumed with ClearItem rather than
				// cancelled.
				if (MoveItem.currMoveItem != null) {
					MoveItem.currMoveItem.ClearItem();
				}
			}
			#endregion
		}
	}
	protected IEnumerator ApplyEvent(System.Action<Action> main, Action appl)
	{
		// Waits one frame before subscribing so the click that triggered this does not fire the
		// new handler; main adds it to the event, e.g. h => FirstApply += h.
		yield return null;
		main(appl);
	}

	[ContextMenu("WriteXML")]
	protected void Play ()
	{
		// Keeps two views of the same file. Existing elements are updated through the XDocument
		// and new ones are added through the XmlDocument. After each save the other view is
		// reloaded, so the next key works on the latest file.
		XDocument D = XDocument.Load("WS_content.xml");
		XmlDocument xml = new XmlDocument();
		xml.Load("WS_content.xml");
		Dictionary<string , string> data = new Dictionary<string, string>();
		// Dictionary.Add throws if two of the ID fields are equal, which stops the method before
		// any key is written.
		data.Add (_notItem_ID, _notItem);
		data.Add (_askItem_ID, _askItem);
		data.Add (_notThisItem_ID, _notThisItem);
		
		foreach (var item in data.Keys) {
			if(D.Element ("MAIN").Element("TEXT").Element(item) != null)
			{
				// An existing entry under MAIN/TEXT gets its RU attribute overwritten. A missing
				// key becomes a new element named after the ID, so each ID must be a valid XML
				// element name.
				D.Element ("MAIN").Element("TEXT").Element(item).SetAttributeValue ("RU", data[item]);
				D.Save ("WS_content.xml");
				xml.Load("WS_content.xml");
			}
			else 
			{
				XmlElement xe = xml.CreateElement (item);
				xe.SetAttribute ("RU",data[item]);
				xml.SelectSingleNode ("MAIN").SelectSingleNode ("TEXT").AppendChild (xe);
				xml.Save ("WS_content.xml");
				D = XDocument.Load("WS_content.xml");
			}
		}
	}
}
