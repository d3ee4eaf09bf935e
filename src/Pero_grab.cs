/*
 * On a click, the object disables its collider, plays a sound, enables zone_IE and saves that
 * state. It updates the tutorial flags and then moves with iTween to just past GUI_diary. On
 * completion AAA sets GlobalConstant._peroYep, saves the hint, inventory and zone states, hides
 * 00_KPcool_pero, closes the KP view and clears _cond_1 on zone_KP_door. The BlockItem lock lasts
 * from the start of the move to the end of AAA.
 */
using UnityEngine;

public class Pero_grab : MonoBehaviour {
 
  private void OnMouseDown() {
		if (Input.GetMouseButtonDown(0)) {
      gameObject.collider2D.enabled = false;
      GetComponent<AudioSource>().Play();
      MovePero();
      GameObject.Find("zone_IE").GetComponent<Collider2D>().enabled = true;
      CoreGame.SaveProfile.SaveXML("zone_IE", "Collider", Application.loadedLevelName);
		}
  }
  private void MovePero() {
    try{
      if (GameObject.Find("Tutorial_8")!=null){
        GameObject.Find("Tutorial_8").GetComponent<MainTutorial>().ShowTutorial=false;
        GameObject.Find("Tutorial_8").SetActive(false);
      }
      if (GameObject.Find("Tutorial_9")!=null){
        GameObject.Find("Tutorial_9").GetComponent<MainTutorial>().ShowTutorial=false;
      }
      if (GameObject.Find("Tutorial_10")!=null){
        GameObject.Find("Tutorial_10").GetComponent<MainTutorial>().ShowTutorial=true;
      }
      // This SetActive runs without a null check, so a missing Tutorial_9 ends in the empty catch;
      // the move still runs afterwards.
      GameObject.Find("Tutorial_9").SetActive(false);
    }
    catch{}
    CoreGame.LocingON("BlockItem");
    transform.localScale = new Vector3(0.2f,0.4f,0);
    Vector3 endPos = GameObject.Find("GUI_diary").transform.position; 
    // The end point is GUI_diary's position with z lowered by 0.9.
    endPos = new Vector3(endPos.x,endPos.y,endPos.z-0.9f);
    // iTween calls AAA on this object when the one-second linear move finishes.
    iTween.MoveTo(gameObject,iTween.Hash("position",endPos,"time",1f,"easetype",iTween.EaseType.linear,"oncomplete","AAA","oncompletetarget",gameObject));
  }
  private void AAA() {
    GlobalConstant._peroYep= true;
    CoreGame.SaveProfile.SaveHint(transform.name,false,false,0,Application.loadedLevelName);
    CoreGame.SaveProfile.SaveInventory("pero_zone",1,1); 
    GetComponent<HintInScene>().SetActive(false,false);
    GameObject.Find("00_KPcool_pero").GetComponent<SpriteRenderer>().enabled = false;
    StartCoroutine(KP_action.currKP.KP_Close(GlobalConstant.currentOpenedKP, true));
    CoreGame.SaveProfile.SaveXML("pero_zone",Application.loadedLevelName);
    CoreGame.SaveProfile.SaveXML("zone_KP_cool",Application.loadedLevelName);
    GameObject.Find("zone_KP_cool").GetComponent<Collider2D>().enabled = false;
    // This clears _cond_1, while MapGoHome clears _cond_2; SaveKP always stores both values
    // together.
    GameObject.Find("zone_KP_door").GetComponent<KP_action>()._cond_1 =false;
    CoreGame.SaveProfile.SaveKP("zone_KP_door", GameObject.Find("zone_KP_door").GetComponent<KP_action>()._cond_1.ToString(),GameObject.Find("zone_KP_door").GetComponent<KP_action>()._cond_2.ToString(),Application.loadedLevelName);

    CoreGame.LocingOff("BlockItem");
  }
}
