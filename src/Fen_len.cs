/*
 * Registers F1 as a FirstApply handler of the Apply base. F1 disables this zone, saves the KP and
 * ladder zone states, opens the ladder's target location on the map, returns the held item, closes
 * the KP view and starts the fenix_lentos clip and animation. When the clip raises
 * EventFinishMovie, Z1 releases FullBlock and swaps zone_KP_lentu for zone_lestnica.
 */
using System;
using UnityEngine;

public class Fen_len : Apply {
	
  private void F1() {
    gameObject.GetComponent<Collider2D>().enabled = false;
    CoreGame.SaveProfile.SaveXML("zKP_lentu", Application.loadedLevelName);
    CoreGame.SaveProfile.SaveXML("zone_KP_lentu", Application.loadedLevelName);
    CoreGame.SaveProfile.SaveXML("zone_lestnica", "Collider", Application.loadedLevelName);
    GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = true;
    // The location to open is read from zone_lestnica's HintChangeScene.LocationScene.
    GlobalMap.GM.GetLocations(GameObject.Find("zone_lestnica").GetComponent<HintChangeScene>().LocationScene).CurState = Location.StateLocation.openActivate;
    StartCoroutine(GameObject.Find(CoreGame.player.currSlot).GetComponent<PickInventory>().GoHome());
    StartCoroutine(KP_action.currKP.KP_Close(GlobalConstant.currentOpenedKP, false));
    CoreGame.SaveProfile.SaveAnimationState("fenix_lentos", "state_lent_net",Application.loadedLevelName);
    GameObject.Find("fenix_lentos1").GetComponent<PlayClip>().Play();
    AnimatorEdit.StartAnimation(GameObject.Find("fenix_lentos").transform,"fire_lentos");
    // FullBlock stays enabled from F1 until this finish handler runs Z1.
    GameObject.Find("fenix_lentos1").GetComponent<PlayClip>().EventFinishMovie+= new System.Action(Z1);
  }
  protected override void Start() {
    // base.Start runs before F1 is added to FirstApply.
    base.Start();
    FirstApply += new Action(F1);
  }
  
  private void Z1() {
    GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = false;
    GameObject.Find("zone_KP_lentu").GetComponent<Collider2D>().enabled = false;
    GameObject.Find("zone_lestnica").GetComponent<Collider2D>().enabled = true;
  }
}
