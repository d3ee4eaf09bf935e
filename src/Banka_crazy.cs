/*
 * Runs the interaction on an object that accepts the item ico_bankatermit. With an empty hand it
 * enables FullBlock's collider, plays monster_attack and shows the ask text once Z1 receives
 * AnimatorEdit.OnClicked. The matching item saves the new scene state at once and starts a chain:
 * Z2 opens the gate, then Z3 closes the current KP and enables zone_05. Any other item runs the
 * slot's GoHome coroutine and shows the refusal text. Each handler removes itself before the next
 * is added, so only one step listens to OnClicked at a time.
 */
using UnityEngine;

public class Banka_crazy : MonoBehaviour {
public string _askTermit;  
public string	_askTermit_ID;
public string _notTermit;
public string	_notTermit_ID;
public string _itemName="ico_bankatermit";

	void Start () {
		_askTermit =CoreGame.WRX.GetStringByID(_askTermit_ID);
		_notTermit =CoreGame.WRX.GetStringByID(_notTermit_ID);
	}
	
	private void OnMouseDown()
	{
		if (Input.GetMouseButtonDown (0)) {
			if (CoreGame.player.itemInHand == string.Empty) 
			{
				Debug.Log("Apply");				

		
				// FullBlock's collider stays enabled until Z1 disables it after OnClicked.
				GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled=true;
				AnimatorEdit.OnClicked+=Z1;				
                StartCoroutine(AnimatorEdit.FinishAnimation(GameObject.Find("monster").transform, "monster_attack"));
			}	
			else
			{	
				if(CoreGame.player.itemInHand==_itemName)			
				{
					gameObject.GetComponent<Collider2D>().enabled = false;										
					GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled=true;
					GameObject.Find("zone_KP_crazytab").GetComponent<Collider2D>().enabled = false;
					// These entries are written before any animation ends, so the new state is
					// stored even if the OnClicked chain never completes.
					CoreGame.SaveProfile.SaveXML("zone_KP_crazytab",Application.loadedLevelName);
					CoreGame.SaveProfile.SaveXML("a04_opengate","SpriteOn",Application.loadedLevelName);
					GameObject.Find("a04_opengate").GetComponent<SpriteRenderer>().enabled = true;
					CoreGame.SaveProfile.SaveXML("zone_05","Collider",Application.loadedLevelName);					
					GameObject.Find("zone_05_movie").GetComponent<Collider2D>().enabled = true;
					CoreGame.SaveProfile.SaveXML("zone_05_movie","Collider",Application.loadedLevelName);
                    Location _temp = GlobalMap.GM.GetLocations(GameObject.Find("zone_05").GetComponent<HintChangeScene>().LocationScene);
                    // An openNoActivate location becomes openDiactivate; any other state becomes
                    // openActivate.
                    if (_temp.CurState == Location.StateLocation.openNoActivate)
                    {
                        _temp.CurState = Location.StateLocation.openDiactivate;
                    }
                    else
                    {
                        _temp.CurState = Location.StateLocation.openActivate;
                    }
					AnimatorEdit.OnClicked+=Z2;
					GameObject.Find(CoreGame.player.currSlot).GetComponent<PickInventory>().CleanInventory();
                    StartCoroutine(AnimatorEdit.FinishAnimation(GameObject.Find("monster").transform, "monster_muravi"));
					// monster1 is destroyed and its entry is saved under the current scene name.
					Destroy(GameObject.Find("monster1"));
					CoreGame.SaveProfile.SaveXML("monster1",Application.loadedLevelName);
				}
				else
				{	
					StartCoroutine(GameObject.Find(CoreGame.player.currSlot).GetComponent<PickInventory>().GoHome());				
					Camera.main.GetComponent<Message_script>()._messageContent = _notTermit;						
				}
					
			}
		}
	}
	private void Z1()//OnClick
	{
		GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled=false;
		AnimatorEdit.OnClicked-=Z1;
		Camera.main.GetComponent<Message_script>()._messageContent = _askTermit;
	}
	private void Z2()
	{
		// Z2 swaps itself for Z3 before starting the gate animation, so the next OnClicked reaches
		// Z3 instead of Z2 again.
		AnimatorEdit.OnClicked-=Z2;
		AnimatorEdit.OnClicked+=Z3;
        StartCoroutine(AnimatorEdit.FinishAnimation(GameObject.Find("Vorota").transform, "open_vorota"));
	}
	private void Z3()//OnClick
	{
		AnimatorEdit.OnClicked-=Z3;
		// FullBlock is released only here at the end of the chain, not in Z2.
		GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled=false;		
        StartCoroutine(KP_action.currKP.KP_Close(GlobalConstant.currentOpenedKP, false));		
		GameObject.Find("zone_05").GetComponent<Collider2D>().enabled=true;
	}
}
