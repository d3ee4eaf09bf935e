/*
 * Subscribes to the pick events of two items if they exist in the scene. One frame after each
 * pick, it hides the related sprites and saves them as SpriteOff.
 */
using System.Collections;
using UnityEngine;

public class Events_01 : MonoBehaviour {
 
  private void Start() {
    // An item already removed from the scene is not found, so no handler is attached for it.
    if (GameObject.Find("i01_prostun_bath1") != null) {
      GameObject.Find("i01_prostun_bath1").GetComponent<PickItem>().eventPick+=delegate {
        StartCoroutine("Z1");
      };
    }
    if (GameObject.Find("i01_kolco1") != null) {
      GameObject.Find("i01_kolco1").GetComponent<PickItem>().eventPick+=delegate {
        StartCoroutine("Z2");
      };
    }
  }
	private IEnumerator Z1() {
    // Each handler yields null first, so its work runs on the frame after the pick.
    yield return null;
    GameObject.Find("a01_polotence").GetComponent<SpriteRenderer>().enabled = false;
    CoreGame.SaveProfile.SaveXML("a01_polotence", "SpriteOff", Application.loadedLevelName);
  }
  private IEnumerator Z2() {
    yield return null;
    GameObject.Find("i01_kolco").GetComponent<SpriteRenderer>().enabled = false;
    CoreGame.SaveProfile.SaveXML("i01_kolco", "SpriteOff", Application.loadedLevelName);
    GameObject.Find("shadow_kp").GetComponent<SpriteRenderer>().enabled = false;
    CoreGame.SaveProfile.SaveXML("shadow_kp", "SpriteOff", Application.loadedLevelName);
  }
}
