/*
 * Applying the held item disables this object's collider, clears the inventory slot and plays
 * open_door on doorsaray. It saves the zone, collider and sprite states and sets location scene31
 * to openActivate on the global map. C_1 then unlocks input, plays this object's AudioSource,
 * closes GlobalConstant.currentOpenedKP through KP_action.currKP.KP_Close and swaps the dver
 * sprites.
 */
using UnityEngine;
using static CoreGame;

public class Key_saray : Apply {

	// Use this for initialization
	protected override void Start () {	
		base.Start();
		FirstApply += F1;
	}
	
	void F1() {
		GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = true;
		GetComponent<Collider2D>().enabled = false ; 
		SaveProfile.SaveXML( name, Application.loadedLevelName);
		GameObject.Find(player.currSlot).GetComponent<PickInventory>().CleanInventory();
		AnimatorEdit.OnClicked += C_1;
		StartCoroutine(AnimatorEdit.FinishAnimation(GameObject.Find("doorsaray").transform, "open_door"));
		
		SaveProfile.SaveXML( "zone_KP_saray", Application.loadedLevelName);
		SaveProfile.SaveXML("zKP_door", Application.loadedLevelName);			
		SaveProfile.SaveXML( "zone_31", "Collider", Application.loadedLevelName);
		SaveProfile.SaveXML( "dver_close", "SpriteOff", Application.loadedLevelName);
		SaveProfile.SaveXML( "dver_open", "SpriteOn", Application.loadedLevelName);	
		
		// The map state is set in F1 itself, while the collider and sprite changes wait for C_1.
		GlobalMap.GM.GetLocations("scene31").CurState = Location.StateLocation.openActivate;
	}
	
	void C_1() {
		GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = false;
		AnimatorEdit.OnClicked -= C_1;
		GetComponent<AudioSource>().Play();
		StartCoroutine(KP_action.currKP.KP_Close(GlobalConstant.currentOpenedKP, false));

		GameObject.Find("zone_KP_saray").GetComponent<Collider2D>().enabled = false;
		GameObject.Find("zone_31").GetComponent<Collider2D>().enabled = true;
		GameObject.Find("dver_open").GetComponent<SpriteRenderer>().enabled = true;
		GameObject.Find("dver_close").GetComponent<SpriteRenderer>().enabled = false;
	}	
}
