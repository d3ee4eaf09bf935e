/*
 * Handles clicks on a door handle, and the result depends on what the player holds. With empty
 * hands, a blocked handle plays a blocking animation and shows a message. Once _cond1 has been
 * cleared, an empty-handed click opens the door and fades it out. Holding _itemName while _cond1
 * is true plays an oiling animation and then clears _cond1. Each branch enables FullBlock and
 * subscribes a handler to the static AnimatorEdit.OnClicked that removes itself when it runs.
 * Progress is written through CoreGame.SaveProfile per level.
 */
using System.Collections;
using UnityEngine;

public class Door_trigger : MonoBehaviour {
  public string _cond1_descr;
  public string _cond1_descr_ID;
  public string _oiledAlr;
  public string _oiledAlr_ID;
  public bool cond1 = true;
  public bool firstEnter = true;
  /// <summary>
  /// Alpha counter for FadeDoor; it starts at 2 and the fade loop runs until it drops to 0 or
  /// below.
  /// </summary>
  public float _alpha = 2;
  public string _itemName = "ico_masl";
 
  /// <summary>
  /// The save calls refer to these values by the names "_cond1" and "_firstEnter".
  /// </summary>
  public bool _cond1 {
    get { return cond1;}
    set { cond1 = value;}
  }
  public bool _firstEnter {
    get { return firstEnter;}
    set { firstEnter = value;}
  }

  /// <summary>
  /// Replaces the text fields with the strings looked up through their ID fields.
  /// </summary>
  private void Start() {
    _cond1_descr =CoreGame.WRX.GetStringByID(_cond1_descr_ID);
    _oiledAlr =CoreGame.WRX.GetStringByID(_oiledAlr_ID);
  }
  private void OnMouseDown() {
    if (Input.GetMouseButtonDown(0)) {
      if (CoreGame.player.itemInHand == string.Empty) {
        // _cond1 stays true until Z3 runs after the _itemName branch; only then does an
        // empty-handed click take the open path.
        if (_cond1) {
          GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled= true;
          AnimatorEdit.OnClicked+= new AnimatorEdit.Click(Z1);
          Camera.main.GetComponent<Message_script>()._messageContent=_cond1_descr;
          StartCoroutine(AnimatorEdit.FinishAnimation( GameObject.Find("handle").transform, "handle_blocking"));
          // Runs on the first blocked click only. It enables zone_hog, shows Tutorial_11 and plays
          // hog_on, and saves these so they are not repeated after a reload.
          if (_firstEnter) {
            GameObject.Find("zone_hog").GetComponent<Collider2D>().enabled = true;
            GameObject.Find("Tutorial_11").GetComponent<MainTutorial>().ShowTutorial=true;
             CoreGame.SaveProfile.SaveXML("zone_hog", "Collider", Application.loadedLevelName);
            CoreGame.SaveProfile.SaveParam("a00_door_click", "Door_trigger", "_firstEnter", false, Application.loadedLevelName);
            CoreGame.SaveProfile.SaveAnimationState("hog", "hog_on", Application.loadedLevelName);
            StartCoroutine(AnimatorEdit.FinishAnimation( GameObject.Find("hog").transform, "hog_on"));
            _firstEnter =false;
          }
        }
        else {
          // Open path: the handle rotates, and the door's KP zones are disabled and marked in the
          // save. Z2 continues the sequence when OnClicked is raised.
          GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled= true;
          AnimatorEdit.OnClicked+= new AnimatorEdit.Click(Z2);
          StartCoroutine ( AnimatorEdit.FinishAnimation(GameObject.Find("handle").transform,"handle_rotate"));
          GameObject.Find("zone_KP_door").GetComponent<Collider2D>().enabled = false;
          CoreGame.SaveProfile.SaveXML("zone_KP_door", Application.loadedLevelName);
          CoreGame.SaveProfile.SaveXML("zKP_door", Application.loadedLevelName);
          CoreGame.SaveProfile.SaveXML("door", Application.loadedLevelName);
          CoreGame.SaveProfile.SaveXML("zone_door_00", "Collider", Application.loadedLevelName);
        }
      }
      else if (CoreGame.player.itemInHand == _itemName) {
        if (_cond1) {
          GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled= true;
          AnimatorEdit.OnClicked+= new AnimatorEdit.Click(Z3);
          if (GameObject.Find("Tutorial_13")!=null){
            GameObject.Find("Tutorial_13").GetComponent<MainTutorial>().ShowTutorial=false;
          }
          // Both branches send the held item back to its inventory slot. With _cond1 already
          // false, the click only shows the _oiledAlr text.
          StartCoroutine(GameObject.Find(CoreGame.player.currSlot).GetComponent<PickInventory>().GoHome());
          StartCoroutine(AnimatorEdit.FinishAnimation(GameObject.Find("handle").transform,"handle_maslenka"));
        }
        else {
          StartCoroutine(GameObject.Find(CoreGame.player.currSlot).GetComponent<PickInventory>().GoHome());
          Camera.main.GetComponent<Message_script>()._messageContent=_oiledAlr;
        }
      }
      else {
        // Any other held item only writes a log line.
        Debug.Log("Nope");
      }
    }
  }
  /// <summary>
  /// Z1 and Z3 each release FullBlock and remove themselves from the static event, so each handler
  /// runs once per subscription.
  /// </summary>
  private void Z1() {
    GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled= false;
    AnimatorEdit.OnClicked-= new AnimatorEdit.Click(Z1);
  }
  private void Z2() {
    AnimatorEdit.OnClicked-= new AnimatorEdit.Click(Z2);
    // Closes the currently opened KP view, starts the fade and plays the door sound. FullBlock
    // stays enabled until FadeDoor finishes.
    StartCoroutine(KP_action.currKP.KP_Close(GlobalConstant.currentOpenedKP,false));
    StartCoroutine(FadeDoor());
    GameObject.Find("door").GetComponent<AudioSource>().Play();
  } 
  private void Z3() {
    GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled= false;
    AnimatorEdit.OnClicked-= new AnimatorEdit.Click(Z3);
    // Saves _cond1 as false so the next empty-handed click, even after a reload, takes the open
    // path.
    CoreGame.SaveProfile.SaveParam("a00_door_click", "Door_trigger", "_cond1", false, Application.loadedLevelName);
    _cond1 = false;
  }

  /// <summary>
  /// Fades the door sprite once per frame. It then destroys the door objects, releases the
  /// FullBlock and Blockirator colliders, enables zone_door_00 and marks scene01 as openActivate on
  /// the global map.
  /// </summary>
  private  IEnumerator FadeDoor() {
    while (_alpha > 0) {
      // Each frame subtracts twice fixedDeltaTime whatever the frame time. With a fixedDeltaTime
      // of 0.02 that is 0.04 per frame, so starting from 2 the loop runs 50 frames.
      _alpha=_alpha- Time.fixedDeltaTime *2;
      Color _temp =GameObject.Find("door").GetComponent<SpriteRenderer>().color;
      _temp.a = _alpha;
      GameObject.Find("door").GetComponent<SpriteRenderer>().color = _temp;
    yield return null;
    }
    Destroy(GameObject.Find("zone_KP_door"));
    Destroy(GameObject.Find("zKP_door"));
    Destroy(GameObject.Find("door"));
    GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled= false;
    GameObject.Find("Blockirator").GetComponent<Collider2D>().enabled = false;
    GameObject.Find("zone_door_00").GetComponent<Collider2D>().enabled= true;
    // Tutorial_14 may be absent; the empty catch lets the location update and zone activation
    // still run.
    try{
      GameObject.Find("Tutorial_14").GetComponent<MainTutorial>().ShowTutorial=true;
    }
    catch{}
    GlobalMap.GM.GetLocations("scene01").CurState = Location.StateLocation.openActivate;
    GameObject.Find("zone_door_00").GetComponent<HintChangeScene>().SetActive(true,true);
  }
}
