/*
 * Watches three item flags every frame and, once all are set, runs a single sequence: it saves the
 * opened state of zone_23 and its door, plays the Grim_ready animation, then the door animation,
 * and finally re-enables zone_23. Other code sets the public flags through the underscore
 * properties. The steps are chained through AnimatorEdit.OnClicked: Update subscribes Z1, Z1 swaps
 * itself for Z2 before starting the door animation, and Z2 removes itself. FullBlock's collider is
 * on from the start of the sequence until Z2 turns it off.
 */
using UnityEngine;

public class Check_grim : MonoBehaviour
{
 	 public bool kosa = false;
	 public bool golddisk = false;
	 public bool skull = false;
	 /// <summary>
	 /// Starts true and is cleared on the first frame all three flags are true, so the sequence
	 /// body runs only once per component instance.
	 /// </summary>
	 public bool CheckGrim = true;
 	 public bool _kosa
	  {
	   get { return kosa; }
	   set { kosa = value; }
	  }
	 public bool _golddisk
	  {
	   get { return golddisk; }
	   set { golddisk = value; }
	  }
	 public bool _skull
	  {
	   get { return skull; }
	   set { skull = value; }
	  }
	 public bool _CheckGrim
	  {
	   get { return CheckGrim; }
	   set { CheckGrim = value; }
	  }
	
	void Update()
	{
	if (_kosa == true && _golddisk == true && _skull == true && _CheckGrim == true)
	{
	_CheckGrim = false;
	GameObject.Find ("FullBlock").GetComponent<Collider2D>().enabled = true;
	GameObject.Find ("zone_KP_door").GetComponent<Collider2D>().enabled = false;
	
	CoreGame.SaveProfile.SaveXML("zone_23", "Collider", Application.loadedLevelName);
	GameObject.Find ("zone_23").GetComponent<HintChangeScene>().SetActive(true, true);
	GlobalMap.GM.GetLocations("scene23").CurState = Location.StateLocation.openActivate;
	
	CoreGame.SaveProfile.SaveAnimationState("Door23open", "state_open", Application.loadedLevelName);
	
	CoreGame.SaveProfile.SaveXML("zKP_door", Application.loadedLevelName);
	CoreGame.SaveProfile.SaveXML("zone_KP_door", Application.loadedLevelName);
	
	AnimatorEdit.OnClicked += Z1;
	StartCoroutine(AnimatorEdit.FinishAnimation(GameObject.Find("Grim_ready").transform, "cp_completee"));
	}
	}
	void Z1()
	{
		// Отключить номер 1 от оповещений!
	AnimatorEdit.OnClicked -= Z1;
	
	// Подключить номер 2 в оповещения
	AnimatorEdit.OnClicked += Z2;
	
    StartCoroutine(KP_action.currKP.KP_Close(GlobalConstant.currentOpenedKP, true));
    StartCoroutine(AnimatorEdit.FinishAnimation(GameObject.Find("Door23open").transform, "door_open"));
	
	}
	
	void Z2()
	{
	GameObject.Find ("FullBlock").GetComponent<Collider2D>().enabled = false;
	
		// Отключить эту функцию от оповещений!
	AnimatorEdit.OnClicked -= Z2;
	
	GameObject.Find ("zone_23").GetComponent<Collider2D>().enabled = true;
	}
}
