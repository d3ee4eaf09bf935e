/*
 * Clicking the object disables its collider and moves it to the GUI_diary position with iTween. It
 * records the pickup and the shadow removal in the save profile. When the move ends, AAA updates
 * the tutorial flags, sets GlobalConstant._dairyYep and destroys the object.
 */
using UnityEngine;

public class Dnevnik_grab : MonoBehaviour {
 
  private void OnMouseDown() {
		if (Input.GetMouseButtonDown(0)) {  
      // Turning the collider off first stops repeat clicks during the one-second move.
      gameObject.collider2D.enabled = false;
      MoveDiary();
		}
    // The sound and save calls run on any mouse-down that reaches this handler, not only inside
    // the left-button branch.
    GetComponent<AudioSource>().Play();
    CoreGame.SaveProfile.SaveXML(transform.name, Application.loadedLevelName);
    CoreGame.SaveProfile.SaveInventory("GUI_diary",1,1); 
    GameObject.Find("a14_diary_shadow").SetActive(false);
    CoreGame.SaveProfile.SaveXML("a14_diary_shadow", "EnabledOff", Application.loadedLevelName);
 	}
  private void MoveDiary() {
    BaseDiary.BD.SaveDiary("page1", "State_1", false);
    // Z is set to GUI_diary's z before the move, so only x and y change along the path.
    transform.position = new Vector3(transform.position.x,transform.position.y,GameObject.Find("GUI_diary").transform.position.z);
    // iTween calls AAA on this same object when the move completes.
    iTween.MoveTo(gameObject,iTween.Hash("position",GameObject.Find("GUI_diary").transform.position,"time",1f,"easetype",iTween.EaseType.linear,"oncomplete","AAA","oncompletetarget",gameObject));
  }
  private void AAA() {
    // Find on a missing tutorial object returns null and the next call throws; the empty catch
    // lets the flag still be set and the object still be destroyed.
    try {
      if (GameObject.Find("Tutorial_2")!=null){
        GameObject.Find("Tutorial_2").GetComponent<MainTutorial>().ShowTutorial=false;
      }
      if (GameObject.Find("Tutorial_3")!=null && GameObject.Find("Tutorial_5")!=null){
        GameObject.Find("Tutorial_3").GetComponent<MainTutorial>().ShowTutorial=true;
      }
       if (GameObject.Find("Tutorial_5")==null){
        GameObject.Find("Tutorial_6").GetComponent<MainTutorial>().ShowTutorial=true;
      }
      GameObject.Find("Tutorial_2").SetActive(false);
    }
    catch{}
    GlobalConstant._dairyYep= true;
		Destroy(gameObject.gameObject);
  }
}
