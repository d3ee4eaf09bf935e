/*
 * On click, a coroutine shrinks, spins and moves this object toward GUI_compas. It then sets
 * GlobalConstant._mapYep, closes the open KP view, clears _cond_2 on zone_KP_door and saves both
 * of its conditions. The BlockItem lock covers the whole move, and the object is hidden at the
 * end.
 */
using System.Collections;
using UnityEngine;

public class MapGoHome : MonoBehaviour {
  private void OnMouseDown() {
  StartCoroutine("MoveDiary");
  }

  IEnumerator MoveDiary() {
    CoreGame.LocingON("BlockItem");
    transform.localScale = new Vector3(0.4f,0.4f,0);
    Vector3 pos = GameObject.Find("GUI_compas").transform.position;
    // The target z is fixed at -9.5, while the loop measures distance only in x and y with
    // Vector2.Distance.
    pos.z = -9.5f; 
    while (Vector2.Distance(transform.position ,pos)>0.1) {
      // While focus is lost the loop only yields, so the move pauses without ending.
      if (CoreGame.FocusState) {
        // Speed is 3 units per second and scale drops by 0.18 per second from 0.4. For example, a
        // 3-unit trip takes one second and ends at scale 0.22.
        transform.position = Vector3.MoveTowards(transform.position ,pos,3f*Time.deltaTime);
        transform.localScale = new Vector3(transform.localScale.x - 0.18f*Time.deltaTime,transform.localScale.y - 0.18f*Time.deltaTime,0);
        transform.Rotate(0,0,150*Time.deltaTime); 
        yield return null;
      }
      else {
        yield return null;
      }
    }
    GlobalConstant._mapYep= true; 
    StartCoroutine(KP_action.currKP.KP_Close(GlobalConstant.currentOpenedKP, true));
    GameObject.Find("zone_KP_door").GetComponent<KP_action>()._cond_2 =false;
    CoreGame.SaveProfile.SaveKP("zone_KP_door", GameObject.Find("zone_KP_door").GetComponent<KP_action>()._cond_1.ToString(),GameObject.Find("zone_KP_door").GetComponent<KP_action>()._cond_2.ToString(),Application.loadedLevelName);
    CoreGame.LocingOff("BlockItem");
    GetComponent<Collider2D>().enabled = false;
    GetComponent<SpriteRenderer>().enabled = false;
  }
}
