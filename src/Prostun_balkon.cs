/*
 * Handles an object that accepts the item ico_fullprostun. An empty hand shows the ask text, and a
 * wrong item runs GoHome with the refusal text. The right item is consumed and unlocks scene04 on
 * the global map. It disables a03_prosun_balkon and zone_KP_after, shows the prostyn sprite, saves
 * these changes and the zone_door collider, and starts state_prostin_est. Z1, on the next
 * OnClicked, releases FullBlock, closes the current KP and enables zone_door to match the saved
 * entry.
 */
using UnityEngine;

public class Prostun_balkon : MonoBehaviour {
	public string	_askProstun;  
	public string	_askProstun_ID;
	public string	_notProstun;
	public string	_notProstun_ID;	
	public string _itemName="ico_fullprostun";	
	// Use this for initialization
	void Start () {
		_askProstun =CoreGame.WRX.GetStringByID(_askProstun_ID);
		_notProstun =CoreGame.WRX.GetStringByID(_notProstun_ID);
	}
	
	private void OnMouseDown()
	{
		if (Input.GetMouseButtonDown (0)) {
			if (CoreGame.player.itemInHand == string.Empty) {
				Camera.main.GetComponent<Message_script> ()._messageContent = _askProstun;
			}	
			else
			{	if (CoreGame.player.itemInHand == _itemName)
				{
					GameObject.Find(CoreGame.player.currSlot).GetComponent<PickInventory>().CleanInventory();
                    // scene04 is set to openActivate without checking its current state, unlike
                    // the two-way choice in Banka_crazy.
                    GlobalMap.GM.GetLocations("scene04").CurState = Location.StateLocation.openActivate;
					GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled=true;
					AnimatorEdit.OnClicked+=Z1;						
					GameObject.Find("a03_prosun_balkon").GetComponent<Collider2D>().enabled=false;
                    StartCoroutine( AnimatorEdit.FinishAnimation(GameObject.Find("recovery_balkon_after").transform,"state_prostin_est"));
					GameObject.Find("zone_KP_after").GetComponent<Collider2D>().enabled = false;
					CoreGame.SaveProfile.SaveXML("zone_KP_after",Application.loadedLevelName);
					GameObject.Find("prostyn").GetComponent<SpriteRenderer>().enabled = true;
					// This save passes the Parametrs.SpriteOn enum member, while the other calls
					// in these files pass strings such as "Collider".
					CoreGame.SaveProfile.SaveXML("prostyn",WriteAndReadXML.Parametrs.SpriteOn,Application.loadedLevelName);
					CoreGame.SaveProfile.SaveXML("zone_door","Collider",Application.loadedLevelName);
				}
				else
				{	
					StartCoroutine(GameObject.Find(CoreGame.player.currSlot).GetComponent<PickInventory>().GoHome());				
					Camera.main.GetComponent<Message_script>()._messageContent = _notProstun;			
				}
			}
		}
	}
	private void Z1()
	{
		GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled=false;
		AnimatorEdit.OnClicked-=Z1;
        StartCoroutine(KP_action.currKP.KP_Close(GlobalConstant.currentOpenedKP,false));		
		GameObject.Find("zone_door").GetComponent<Collider2D>().enabled=true;
	}
}
