/*
 * Toggles one leg of the skeleton puzzle between two poses by cross-fading the leg2 and leg4
 * sprites, then checks the five limb zones for the solved pose. Each click plays this object's
 * sound, flips leg2_pos and starts Z1 or Z2 by name, and FullBlock's collider stays on until the
 * fade ends. When the head zone reports Head_pos 2 and all four limb flags are true, Z3 closes the
 * close-up view and saves and shows the opened state of zone_22 and the crypt sprites.
 */
using UnityEngine;
using System.Collections;

public class Click_leg2 : MonoBehaviour 
{
/// <summary>
/// Read directly by the solve check in Z1 and Z2 through the zone_click_leg2 object.
/// </summary>
public bool leg2_pos = false;
	
public bool Leg2_pos {get{return leg2_pos;}set{leg2_pos = value;}}
	
	private void OnMouseDown()
	{
		
		
		if (Input.GetMouseButtonDown(0))  //Если мышь нажата
		{

		if(CoreGame.player.itemInHand == string.Empty) 
		{
	GetComponent<AudioSource>().Play();
	
		if (Leg2_pos == false)
		{
		Leg2_pos = true;
		GameObject.Find ("FullBlock").GetComponent<Collider2D>().enabled = true;
		
		StartCoroutine("Z1");
		}
		else
		{
		Leg2_pos = false;
		GameObject.Find ("FullBlock").GetComponent<Collider2D>().enabled = true;
		
		StartCoroutine("Z2");
		}
		}
		else {StartCoroutine(GameObject.Find(CoreGame.player.currSlot).GetComponent<PickInventory>().GoHome());}
		}
		
	}




private IEnumerator Z1()
	{
	
	SpriteRenderer sp1 = GameObject.Find("leg2").GetComponent<SpriteRenderer>();
	SpriteRenderer sp2 = GameObject.Find("leg4").GetComponent<SpriteRenderer>();
	
	// i drops from 1 by the frame time, so the fade takes about one second. At 60 frames per
	// second each step is about 0.0167 and the loop runs about 60 frames. Each frame sp1 gets grey
	// value and alpha i and sp2 gets 1 - i.
	for (float i = 1; i > 0;)
		{
		i -= Time.deltaTime*1f;
		sp1.color = new Color(i,i,i,i);
		sp2.color = new Color(1f-i,1f-i,1f-i,1f-i);
		yield return true;
				
		}
	
	GameObject.Find ("FullBlock").GetComponent<Collider2D>().enabled = false;
	
	// The solve check runs only after the fade, once FullBlock is off again, and reads every zone
	// through GameObject.Find.
	if (GameObject.Find("zone_click_head").GetComponent<Click_head>().Head_pos == 2 &&
			    GameObject.Find("zone_click_leg1").GetComponent<Click_leg1>().leg1_pos == true && 
				GameObject.Find("zone_click_leg2").GetComponent<Click_leg2>().leg2_pos == true &&
				GameObject.Find("zone_click_hand1").GetComponent<Click_hand1>().hand1_pos == true &&
				GameObject.Find("zone_click_hand2").GetComponent<Click_hand2>().hand2_pos == true)
	{StartCoroutine("Z3");}
	
	
	}
	
private IEnumerator Z2()
	{
	
	SpriteRenderer sp1 = GameObject.Find("leg4").GetComponent<SpriteRenderer>();
	SpriteRenderer sp2 = GameObject.Find("leg2").GetComponent<SpriteRenderer>();
	
	
	for (float i = 1; i > 0;)
		{
		i -= Time.deltaTime*1f;
		sp1.color = new Color(i,i,i,i);
		sp2.color = new Color(1f-i,1f-i,1f-i,1f-i);
		yield return true;
		}
	
	
	
	
	GameObject.Find ("FullBlock").GetComponent<Collider2D>().enabled = false;
	
		if (GameObject.Find("zone_click_head").GetComponent<Click_head>().Head_pos == 2 &&
			    GameObject.Find("zone_click_leg1").GetComponent<Click_leg1>().leg1_pos == true && 
				GameObject.Find("zone_click_leg2").GetComponent<Click_leg2>().leg2_pos == true &&
				GameObject.Find("zone_click_hand1").GetComponent<Click_hand1>().hand1_pos == true &&
				GameObject.Find("zone_click_hand2").GetComponent<Click_hand2>().hand2_pos == true)
	{StartCoroutine("Z3");}
	
	
	}
	
	
	

private IEnumerator Z3()
	{
	
	// Waits one frame before closing the view and saving.
	yield return null;	
	
	StartCoroutine(KP_action.currKP.KP_Close(GlobalConstant.currentOpenedKP, true));
	GameObject.Find("a21_sklepopen").GetComponent<AudioSource>().Play();
	Object.DestroyObject (GameObject.Find("zHint_click"));
	CoreGame.SaveProfile.SaveXML("zHint_click", Application.loadedLevelName);
	GameObject.Find ("zone_KP_skeletons").GetComponent<Collider2D>().enabled = false;
	CoreGame.SaveProfile.SaveXML("zone_KP_skeletons", Application.loadedLevelName);
	
	CoreGame.SaveProfile.SaveXML("zone_22", "Collider", Application.loadedLevelName);
	GameObject.Find ("zone_22").GetComponent<Collider2D>().enabled = true;
	GlobalMap.GM.GetLocations("scene22").CurState = Location.StateLocation.openActivate;
	GameObject.Find ("zone_22").GetComponent<HintChangeScene>().Ready = true;
	GameObject.Find ("zone_22").GetComponent<HintChangeScene>().State = true;
	
	CoreGame.SaveProfile.SaveXML("a21_sklepopen", "SpriteOn", Application.loadedLevelName);
	GameObject.Find ("a21_sklepopen").GetComponent<SpriteRenderer>().enabled = true;
	
	CoreGame.SaveProfile.SaveXML("starte_skel1", "SpriteOn", Application.loadedLevelName);
	GameObject.Find ("starte_skel1").GetComponent<SpriteRenderer>().enabled = true;
	
	GameObject.Find ("a21_starte_skel2").SetActive (false);
	CoreGame.SaveProfile.SaveXML("a21_starte_skel2", "EnabledOff", Application.loadedLevelName);
	}
	
}
