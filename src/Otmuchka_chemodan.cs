/*
 * Handles an object that accepts the item ico_otmuchka. An empty hand shows the ask text, a wrong
 * item runs GoHome with the refusal text, and the right item starts open_case and saves a batch of
 * entries. When OnClicked reaches Z1, the live scene is brought in line with those entries: the KP
 * closes, recovery2 animates, the movie plays and several objects are destroyed, hidden or
 * toggled. Z1 and the movie-finish handlers share FullBlock's SpriteRenderer through a captured
 * local.
 */
using UnityEngine;

public class Otmuchka_chemodan : MonoBehaviour {
	public string	_askOtmuchka;  
	public string	_askOtmuchka_ID;
	public string _notOtmuchka;
	public string	_notOtmuchka_ID;
	public string _itemName="ico_otmuchka";
	// Use this for initialization
	void Start () {
		_askOtmuchka =CoreGame.WRX.GetStringByID(_askOtmuchka_ID);
		_notOtmuchka =CoreGame.WRX.GetStringByID(_notOtmuchka_ID);
	}
	
	private void OnMouseDown()
	{
		if (Input.GetMouseButtonDown (0)) {
			if (CoreGame.player.itemInHand == string.Empty) {
				Camera.main.GetComponent<Message_script> ()._messageContent = _askOtmuchka;
			}	
			else
			{	if (CoreGame.player.itemInHand==_itemName)
				{
					GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled=true;
					AnimatorEdit.OnClicked+=Z1;
					StartCoroutine(AnimatorEdit.FinishAnimation(GameObject.Find("case").transform,"open_case"));	
					// These entries are written before the animation ends, and some of them name
					// scene01 explicitly instead of the loaded level.
					CoreGame.SaveProfile.SaveXML("background_normal",Application.loadedLevelName);															
					CoreGame.SaveProfile.SaveXML("lakov_sled",Application.loadedLevelName);
					CoreGame.SaveProfile.SaveXML("AskSled",Application.loadedLevelName);	
					CoreGame.SaveProfile.SaveXML("zone_KP_divan",Application.loadedLevelName);
					CoreGame.SaveProfile.SaveXML("zone_KP_balkon",Application.loadedLevelName);		
					CoreGame.SaveProfile.SaveXML("a03_chemodan",Application.loadedLevelName);
					CoreGame.SaveProfile.SaveXML("zone_MI","Collider",Application.loadedLevelName);	
					CoreGame.SaveProfile.SaveXML("zone_HOG","Collider","scene01");
					CoreGame.SaveProfile.SaveAnimationState("hog","hog_on","scene01");
					CoreGame.SaveProfile.SaveXML("a01_polotence","SpriteOn","scene01");
					CoreGame.SaveProfile.SaveXML("zone_KP_bath","Collider","scene01");
					CoreGame.SaveProfile.SaveXML("recovery1","EnabledOff",Application.loadedLevelName);
					CoreGame.SaveProfile.SaveAnimationState("vanna_vipala","vanna_vipala","scene01");					
					CoreGame.SaveProfile.SaveAnimationState("recovery2","recovery2",Application.loadedLevelName);
					GameObject.Find(CoreGame.player.currSlot).GetComponent<PickInventory>().CleanInventory();					
				}
				else
				{	
					StartCoroutine(GameObject.Find(CoreGame.player.currSlot).GetComponent<PickInventory>().GoHome());				
					Camera.main.GetComponent<Message_script>()._messageContent = _notOtmuchka;			
				}
			}
		}
	}
	private void Z1()
	{
		GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled=false;
        // The renderer is captured once, so the movie-finish handler below can change its colour
        // later without another Find.
        SpriteRenderer fullBlock = GameObject.Find("FullBlock").GetComponent<SpriteRenderer>();
        // Opaque white is set while the movie runs; when the movie ends, the colour is set to
        // fully transparent black.
        fullBlock.color = new Color(1,1,1,1);
		AnimatorEdit.OnClicked-=Z1;
        // KP_nowClose is called directly, not through StartCoroutine like KP_Close in the other
        // handlers.
        KP_action.currKP.KP_nowClose(GlobalConstant.currentOpenedKP);
        AnimatorEdit.StartAnimation(GameObject.Find("recovery2").transform,"recovery2");
        GameObject.Find("Movies").GetComponent<Movie>().Play();
        // Both handlers are added after Play and run when EventFinishMovie fires: one writes diary
        // page7 and the other hides FullBlock's sprite.
        GameObject.Find("Movies").GetComponent<Movie>().EventFinishMovie += delegate()
        {
            BaseDiary.BD.SaveDiary("page7","State_1");
        };

        GameObject.Find("Movies").GetComponent<Movie>().EventFinishMovie += delegate()
        {
            fullBlock.color = new Color(0, 0, 0, 0);
        };
		// The objects removed or toggled here match the entries saved for this scene in
		// OnMouseDown.
		Destroy (GameObject.Find("background_normal"));
		GameObject.Find("zone_KP_balkon").SetActive(false);
		GameObject.Find("zone_MI").GetComponent<Collider2D>().enabled=true;
		GameObject.Find("zone_KP_divan").GetComponent<Collider2D>().enabled=false;
		GameObject.Find("AskSled").GetComponent<Collider2D>().enabled=false;
        GameObject.Find("a03_chemodan").GetComponent<SpriteRenderer>().enabled = false;
		Destroy(GameObject.Find("lakov_sled"));
		GameObject.Find("recovery1").SetActive(false);
	}
}
