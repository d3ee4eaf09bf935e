/*
 * Handles an object that accepts the item ico_klushka. An empty hand shows the ask text, and any
 * other item runs GoHome with the refusal text. The matching item disables a03_chemodanfaraway,
 * blocks input with FullBlock, plays take_case and saves the resulting states at once. Z1, on the
 * next OnClicked, enables a03_chemodanclose's collider and a03_chemodan's sprite.
 */
using UnityEngine;

public class Klushka_chemodan : MonoBehaviour {
	public string _askKlushka;  
	public string	_askKlushka_ID;
	public string _notKlushka;
	public string	_notKlushka_ID;
	public string _itemName="ico_klushka";
	// Use this for initialization
	void Start () {
		_askKlushka =CoreGame.WRX.GetStringByID(_askKlushka_ID);
		_notKlushka =CoreGame.WRX.GetStringByID(_notKlushka_ID);
	}
	
	private void OnMouseDown()
	{
		if (Input.GetMouseButtonDown (0)) {
			if (CoreGame.player.itemInHand == string.Empty) {
				Camera.main.GetComponent<Message_script> ()._messageContent = _askKlushka;
			}	
			else
			{	if (CoreGame.player.itemInHand==_itemName)
				{
					GameObject.Find("a03_chemodanfaraway").GetComponent<Collider2D>().enabled=false;
					GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled=true;
					AnimatorEdit.OnClicked+=Z1;
					StartCoroutine(AnimatorEdit.FinishAnimation(GameObject.Find("case").transform,"take_case"));
					// These saved entries match the changes Z1 will make, so they are stored
					// before the animation finishes.
					CoreGame.SaveProfile.SaveXML("a03_chemodanfaraway",Application.loadedLevelName);
					CoreGame.SaveProfile.SaveXML("a03_chemodan","SpriteOn",Application.loadedLevelName);
					CoreGame.SaveProfile.SaveAnimationState("case","state_case_vityanut",Application.loadedLevelName);
					CoreGame.SaveProfile.SaveXML("a03_chemodanclose","Collider",Application.loadedLevelName);		
					GameObject.Find(CoreGame.player.currSlot).GetComponent<PickInventory>().CleanInventory();				
				}
				else
				{	
					StartCoroutine(GameObject.Find(CoreGame.player.currSlot).GetComponent<PickInventory>().GoHome());				
					Camera.main.GetComponent<Message_script>()._messageContent = _notKlushka;			
				}
			}
		}
	}
	private void Z1()
	{
		GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled=false;
		// Z1 unsubscribes itself so that a later OnClicked does not repeat these changes.
		AnimatorEdit.OnClicked-=Z1;
		GameObject.Find("a03_chemodanclose").GetComponent<Collider2D>().enabled=true;
		GameObject.Find("a03_chemodan").GetComponent<SpriteRenderer>().enabled = true;
	}
}
