/*
 * Applying the garpun to the ladder records the ladder sprite and zone changes, clears the held
 * item, opens the zone_18 location on the global map and plays shot on LadderDown. Z1 then swaps
 * the ladder sprites, enables zone_18 and closes the open KP.
 */
using UnityEngine;

public class Garpun_ladder : Apply {

	protected override void Start()
	{
		base.Start ();
		FirstApply += F1;
	}
	void F1(){
		GameObject.Find("FullBlock").GetComponent<Collider2D> ().enabled=true;
		GameObject.Find ("zone_KP_lestnica").GetComponent<Collider2D> ().enabled=false;
		CoreGame.SaveProfile.SaveXML("zone_KP_lestnica",Application.loadedLevelName);
		CoreGame.SaveProfile.SaveXML("zKP_lestnica",Application.loadedLevelName);
		CoreGame.SaveProfile.SaveXML("zone_18","Collider",Application.loadedLevelName);
		CoreGame.SaveProfile.SaveXML("lestnica_podnata_kp",Application.loadedLevelName);
		CoreGame.SaveProfile.SaveXML("lestnica_opyshena","SpriteOn",Application.loadedLevelName);
	
		
		GameObject.Find(CoreGame.player.currSlot).GetComponent<PickInventory>().CleanInventory();
		
		// The location comes from zone_18's HintChangeScene.LocationScene, so the map is updated
		// from the same object whose collider Z1 enables.
		GlobalMap.GM.GetLocations (GameObject.Find ("zone_18").GetComponent<HintChangeScene> ().LocationScene).CurState= Location.StateLocation.openActivate;
		AnimatorEdit.OnClicked += Z1;
		StartCoroutine (AnimatorEdit.FinishAnimation (GameObject.Find ("LadderDown").transform, "shot"));
		
	}
	void Z1(){
		
		GameObject.Find ("FullBlock").GetComponent<Collider2D>().enabled=false;
		AnimatorEdit.OnClicked -= Z1;
		GameObject.Find ("lestnica_podnata_kp").GetComponent<SpriteRenderer>().enabled=false;
		GameObject.Find ("lestnica_opyshena").GetComponent<SpriteRenderer>().enabled=true;
		GameObject.Find ("zone_18").GetComponent<Collider2D>().enabled=true;
		// The KP is closed last, after the sprites and zone_18 are switched.
		StartCoroutine(KP_action.currKP.KP_Close(GlobalConstant.currentOpenedKP, true));
	}
}
