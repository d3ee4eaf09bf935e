/*
 * Makes a map pickup available once its parent has fewer than seven children, at which point the
 * cursor changes to PickUp. A left click then updates the tutorial flags and plays the object's
 * sound. It also marks "scene" as opened and current on the global map, places map_on_click,
 * disables zone_KP_map and saves the pickup. Before that point, a click only shows the
 * _unacs_descr text.
 */
using System.Collections;
using UnityEngine;

public class Map_grab : MonoBehaviour {
 
  public string _unacs_descr;
  public string _unacs_descr_ID;
  public bool _checkCond = true;
  
  private void Start() {
   _unacs_descr=CoreGame.WRX.GetStringByID(_unacs_descr_ID);
  }
  private void Update() { 
    // With seven children nothing happens; once there are six, the cursor switches, and _checkCond
    // stops it switching again.
    if (transform.parent.childCount <7 & _checkCond==true) {
      _checkCond = false;
      gameObject.GetComponent<CursorZone>().State = CursorChange.StateCursor.PickUp;
    }
  }
  private void OnMouseDown() {
 		if (Input.GetMouseButtonDown(0)) {
      if (transform.parent.childCount <7) {
        // The empty catch keeps a missing Tutorial_5, whose SetActive call runs without a null
        // check, from stopping the pickup.
        try {
        if (GameObject.Find("Tutorial_3")!=null){
          GameObject.Find("Tutorial_3").GetComponent<MainTutorial>().ShowTutorial=false;
          GameObject.Find("Tutorial_3").SetActive(false);
        }
        if (GameObject.Find("Tutorial_5")!=null){
          GameObject.Find("Tutorial_5").GetComponent<MainTutorial>().ShowTutorial=false;
        }
        if (GameObject.Find("Tutorial_6")!=null){
          // Tutorial_6 is shown only when Tutorial_2 no longer exists.
          if (GameObject.Find("Tutorial_2")==null){
            GameObject.Find("Tutorial_6").GetComponent<MainTutorial>().ShowTutorial=true;
          }

        }
          GameObject.Find("Tutorial_5").SetActive(false);
        }
        catch{}
        GetComponent<AudioSource>().Play();
        // устанавливаем локацию карты
        GlobalMap.GM.GetLocations("scene").CurState = Location.StateLocation.openActivate;
        GlobalMap.GM.CurrentLocation = GlobalMap.GM.GetLocations("scene");

        // Moves map_on_click to the world origin at z -7.
        GameObject.Find("map_on_click").transform.position = new Vector3(0,0,-7); 
        GameObject.Find("zone_KP_map").GetComponent<Collider2D>().enabled =false;
        CoreGame.SaveProfile.SaveXML("zone_KP_map",Application.loadedLevelName);
        CoreGame.SaveProfile.SaveInventory("scenes_00_map",1,1); 
        // Saves this object's hint as off and disables it in the scene as well.
        CoreGame.SaveProfile.SaveHint(transform.name,false,false,0,Application.loadedLevelName);
        GetComponent<HintInScene>().SetActive(false,false);
        GetComponent<SpriteRenderer>().enabled = false;
      }
      else {
        Camera.main.GetComponent<Message_script>()._messageContent=_unacs_descr;
      }
		}
  }
  /// <summary>
  /// Each frame Lerp covers 5·deltaTime of the remaining gap to GUI_compas, and the loop ends once
  /// the gap is within 0.1 units.
  /// </summary>
  private IEnumerator MoveDiary() {
    CoreGame.LocingON("BlockItem");
    transform.localScale = new Vector3(0.4f,0.4f,0);
		while (Vector3.Distance(transform.position,GameObject.Find("GUI_compas").transform.position) > 0.1) {
      transform.position = Vector3.Lerp(transform.position, GameObject.Find("GUI_compas").transform.position, 5 * Time.deltaTime);
      yield return null;
    }
    GlobalConstant._mapYep= true; 
    StartCoroutine(KP_action.currKP.KP_Close(GlobalConstant.currentOpenedKP, true));
    CoreGame.SaveProfile.SaveHint(transform.name,false,false,0,Application.loadedLevelName);
    GetComponent<HintInScene>().SetActive(false,false);
    GameObject.Find("zone_KP_door").GetComponent<KP_action>()._cond_2 =false;
    CoreGame.SaveProfile.SaveKP("zone_KP_door", GameObject.Find("zone_KP_door").GetComponent<KP_action>()._cond_1.ToString(),GameObject.Find("zone_KP_door").GetComponent<KP_action>()._cond_2.ToString(),Application.loadedLevelName);
    CoreGame.LocingOff("BlockItem");
  }
}
