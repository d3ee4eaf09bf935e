/*
 * Watches two table pickups in scene25. Taking i25_domkrat or i25_goldbar3 hides its prop, saves
 * it as off and clears the zone_KP_stol hint. CheckEvents polls SaveProfile.CheckHintActivity and,
 * on true, flags the Previus HintChangeScene and sets scene25 to openActivate.
 */
using UnityEngine;
using System.Collections;
using static CoreGame;

public class Events_table25 : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// An item may be absent from the scene; only items that are found get a handler.
		GameObject _dom = GameObject.Find("i25_domkrat");
		if(_dom!=null)
			_dom.GetComponent<PickItem>().eventPick+=delegate{StartCoroutine("Z1");};
		GameObject _gold = GameObject.Find("i25_goldbar3");
		if(_gold!=null)
			_gold.GetComponent<PickItem>().eventPick+=delegate{StartCoroutine("Z2");};
		StartCoroutine(CheckEvents());
	}
	
	IEnumerator Z1()	//Домкрат
	{
		yield return null;
		GameObject.Find("domkrat").SetActive(false);
		SaveProfile.SaveXML("domkrat", "scene25");
		SaveProfile.SaveXML("domkrat", "EnabledOff", Application.loadedLevelName);
		SaveProfile.SaveHint("zone_KP_stol", false,false,0,"scene25");
	}
	IEnumerator Z2()	//даем вон с витрины
	{
		yield return null;
		GameObject.Find("zoloto").SetActive(false);
		SaveProfile.SaveXML("zoloto", "EnabledOff", Application.loadedLevelName);

		SaveProfile.SaveHint("zone_KP_stol", false,false,0,"scene25");
		
	}

	IEnumerator CheckEvents()
	{
		// Checks run at 0.5 s, again at once on entering the loop, then every 5 s: 0.5, 0.5, 5.5,
		// 10.5 s and so on, for as long as this object lives.
		yield return new WaitForSeconds(0.5f);
		if (SaveProfile.CheckHintActivity("scene25"))
		{
			GameObject.Find("Previus").GetComponent<HintChangeScene>().ready=true;
			GameObject.Find("Previus").GetComponent<HintChangeScene>().state=true;
			GlobalMap.GM.GetLocations ("scene25").CurState  = Location.StateLocation.openActivate;
		}

		while (true)
		{
			
			if ( SaveProfile.CheckHintActivity("scene25") )
				{
					GameObject.Find("Previus").GetComponent<HintChangeScene>().ready=true;
					GameObject.Find("Previus").GetComponent<HintChangeScene>().state=true;
					GlobalMap.GM.GetLocations ("scene25").CurState  = Location.StateLocation.openActivate;
					
				}
			yield return new WaitForSeconds(5f);
		}
		
	}
}
