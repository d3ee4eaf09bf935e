/*
 * Wires the scene's scripted reactions at Start. It replaces the Loupe's FindItem handler and
 * hooks each pick zone or item present in the scene to a named coroutine. After one frame it plays
 * an opening sequence if Mistic_Snd_Clip is present. Each coroutine Z1 to Z9 waits one frame, then
 * changes colliders or active state and, in most cases, writes the change to the save profile. Z6
 * also records a scene10 parameter and, through LoadParam, opens that location once all three
 * required attributes exist.
 */
using UnityEngine;
using System.Collections;
using System.Xml;


public class Events_09 : MonoBehaviour  {

	void Start () {
		
		Loupe.loupe.ClearEvent();
		Loupe.loupe.FindItem += () =>
		{
			AnimatorEdit.StartAnimation(GameObject.FindWithTag("HiddenEffect").transform, "lupa_effect_deactivate");
			AnimatorEdit.StartAnimation(GameObject.Find("finding_effect").transform,"state_activate");
			AnimatorEdit.StartAnimation(GameObject.Find ("tuman_lupan").transform,"tuman_off");
			
			GameObject.Find("zone_lupa_ask").SetActive(false);
			
			
			CoreGame.SaveProfile.SaveXML("zone_lupa_ask", Application.loadedLevelName);
			CoreGame.SaveProfile.SaveAnimationState("tuman_lupan","state_tumana_net",Application.loadedLevelName);
			
			GameObject.FindWithTag("HiddenObject").GetComponent<Collider2D>().enabled = true;
			CoreGame.SaveProfile.SaveXML(GameObject.FindWithTag("HiddenObject").name, "Collider", Application.loadedLevelName);
			CoreGame.SaveProfile.SaveAnimationState("lakov_sled","ReadyState",Application.loadedLevelName);
			
			// FullBlock is enabled here and only disabled again by Z8, which runs when the
			// lakov_sled ActiveState animation raises FinishAnim.
			GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = true;
			
			// A new AnimationObject is added on each FindItem raise; its FinishAnim is subscribed
			// before PlayAnimation is called.
			AnimationObject ao = GameObject.Find ("lakov_sled").AddComponent<AnimationObject>();
			
			GameObject.Find("AskSled").GetComponent<Collider2D>().enabled = true;
			CoreGame.SaveProfile.SaveXML("AskSled", WriteAndReadXML.Parametrs.ColliderOn , Application.loadedLevelName);
				
			ao.FinishAnim += Z8;
			
			ao.PlayAnimation("ActiveState");
		};
		
		// GameObject.Find returns null for missing or inactive objects, so only those present get
		// a handler. Each handler starts its coroutine by string name, so renaming Z1 to Z9 breaks
		// these links without a compile error.
		GameObject zone_doorclick1 = GameObject.Find("zone_doorclick1");
		if(zone_doorclick1 != null)
			zone_doorclick1.GetComponent<EventPick>().pick += () => { StartCoroutine("Z1"); };
		
		GameObject zone_KP_shitok1 = GameObject.Find("zone_KP_shitok1");
		if(zone_KP_shitok1 != null)
			zone_KP_shitok1.GetComponent<EventPick>().pick += () => { StartCoroutine("Z2"); };
		
		GameObject i09_pencil = GameObject.Find("i09_pencil");
		if(i09_pencil != null)
			i09_pencil.GetComponent<PickItem>().eventPick += () => { StartCoroutine("Z3"); };
		
		GameObject i09_perchatki = GameObject.Find("i09_perchatki");
		if(i09_perchatki != null)
			i09_perchatki.GetComponent<PickItem>().eventPick += () => { StartCoroutine("Z4"); };
		
		GameObject i09_kleshi = GameObject.Find("i09_kleshi");
		if(i09_kleshi != null)
			i09_kleshi.GetComponent<PickItem>().eventPick += () => { StartCoroutine("Z5"); };
		
		GameObject i09_hammer = GameObject.Find("i09_hammer");
		if(i09_hammer != null){
			i09_hammer.GetComponent<PickItem>().eventPick += () => { StartCoroutine("Z6"); };
				
		}
		
		GameObject i09_bulb5 = GameObject.Find("i09_bulb5");
			
		if(i09_bulb5 != null)
			i09_bulb5.GetComponent<PickItem>().eventPick += () => { StartCoroutine("Z7");	};
		
		GameObject i09_bulb1 = GameObject.Find("i09_bulb1");
		if(i09_bulb1 != null)
			i09_bulb1.GetComponent<PickItem>().eventPick += () => { StartCoroutine("Z9");};


		
		// WaitLoad yields one frame first, so the Mistic_Snd_Clip lookup happens a frame after
		// Start.
		StartCoroutine (WaitLoad ());
		
	}

	IEnumerator WaitLoad(){
		yield return null;
		GameObject Game = GameObject.Find("Mistic_Snd_Clip");
		
		// The sequence runs only while Mistic_Snd_Clip exists. BlockLupe stays enabled through
		// misticc_snd and narastaet until Z66 turns it off.
		if(Game != null){
			
			GameObject.Find("BlockLupe").GetComponent<Collider2D>().enabled = true;
			CoreGame.SaveProfile.SaveXML("Mistic_Snd_Clip",Application.loadedLevelName);
			CoreGame.SaveProfile.SaveXML("Myst_09_run",Application.loadedLevelName);
			CoreGame.SaveProfile.SaveAnimationState("tuman_lupan","tumn_on",Application.loadedLevelName);
			GameObject.Find("Myst_09_run").GetComponent<PlayClip>().Play();
			
			AnimationObject ao = Game.AddComponent<AnimationObject>();
			
			ao.FinishAnim += Z44;
			
			ao.PlayAnimation("misticc_snd");
			
		}
	}
	
	/// <summary>
	/// Reached from the misticc_snd FinishAnim; it chains to Z66 through a second AnimationObject
	/// on tuman_lupan.
	/// </summary>
	void Z44(){
		AnimatorEdit.OnClicked -= Z44;
		
		
		AnimationObject ao = GameObject.Find ("tuman_lupan").AddComponent<AnimationObject>();
		ao.FinishAnim += Z66;
		
		
		ao.PlayAnimation("narastaet");
		
	}
	
	void Z66(){
		GameObject.Find("BlockLupe").GetComponent<Collider2D>().enabled = false;
	}
	
	/// <summary>
	/// Swaps zone_doorclick1 for zone_doorclick and enables zone_KP_shitok1, so Z2's zone becomes
	/// clickable only after this runs.
	/// </summary>
	IEnumerator Z1(){
		
		yield return null;
		
		GameObject.Find("zone_doorclick1").GetComponent<Collider2D>().enabled = false;
		CoreGame.SaveProfile.SaveXML("zone_doorclick1", Application.loadedLevelName);
		
		GameObject.Find("zone_doorclick").GetComponent<Collider2D>().enabled = true;
		CoreGame.SaveProfile.SaveXML("zone_doorclick", "Collider", Application.loadedLevelName);
			
		GameObject.Find("zone_KP_shitok1").GetComponent<Collider2D>().enabled = true;
		CoreGame.SaveProfile.SaveXML("zone_KP_shitok1", "Collider", Application.loadedLevelName);
	}
	
	IEnumerator Z2(){
		
		yield return null;
		
		GameObject.Find("zone_KP_shitok1").GetComponent<Collider2D>().enabled = false;
		CoreGame.SaveProfile.SaveXML("zone_KP_shitok1", Application.loadedLevelName);
		GameObject.Find("zone_KP_shitok").GetComponent<Collider2D>().enabled = true;
		CoreGame.SaveProfile.SaveXML("zone_KP_shitok", "Collider", Application.loadedLevelName);
			
			
		// These two writes target scene08 rather than the loaded scene, setting state in another
		// location's save entries.
		CoreGame.SaveProfile.SaveAnimationState("hog","hog_on","scene08");
		CoreGame.SaveProfile.SaveXML("zona_HOG_08", "Collider", "scene08");
	}
	
	IEnumerator Z3(){
		
		yield return null;

			GameObject.Find("olivec").SetActive(false);
			CoreGame.SaveProfile.SaveXML("olivec", "EnabledOff", Application.loadedLevelName);
	}
	
	IEnumerator Z4(){
		
		yield return null;

			GameObject.Find("perchatki").SetActive(false);
			CoreGame.SaveProfile.SaveXML("perchatki", "EnabledOff", Application.loadedLevelName);
	}
	
	IEnumerator Z5(){
		
		yield return null;

			GameObject.Find("kleshi").SetActive(false);
			CoreGame.SaveProfile.SaveXML("kleshi", "EnabledOff", Application.loadedLevelName);
			GameObject.Find("kleshi_shadow").SetActive(false);
			CoreGame.SaveProfile.SaveXML("kleshi_shadow", "EnabledOff", Application.loadedLevelName);
	}
	
	IEnumerator Z6(){
		
		yield return null;
		
		GameObject.Find("kleshi").SetActive(false);
		CoreGame.SaveProfile.SaveParam("yama","Enter12_check","_hammer",true,"scene10");
		
		// LoadParam then checks scene10's yama entry for _code1, _code2 and _hammer.
		if(LoadParam())
			{
				Debug.Log("OPEN");
				GlobalMap.GM.GetLocations("scene10").CurState = Location.StateLocation.openActivate;
			}
	}
	IEnumerator Z7(){
		
		yield return null;
		
			GameObject.Find("lampa").SetActive(false);
	}
	
	void Z8(){
		GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = false;
		
		
	}
	
	/// <summary>
	/// Returns true only when head/scenaParam_scene10/yama exists and carries all of _code1, _code2
	/// and _hammer; their values are not read. A missing head or scenaParam_scene10 node makes the
	/// chained SelectSingleNode call throw on null, and the empty catch turns that into false.
	/// </summary>
	bool LoadParam()
	{
		XmlNode _temp = null;
		
		try{
			_temp = CoreGame.SaveProfile.reader.SelectSingleNode("head").SelectSingleNode("scenaParam_scene10").SelectSingleNode("yama");
		}catch{}
		
		if(_temp != null && _temp.Attributes.GetNamedItem("_code1") != null && _temp.Attributes.GetNamedItem("_code2") != null &&  _temp.Attributes.GetNamedItem("_hammer") != null){
			
			return true;
		}
		return false;
	}
	
	IEnumerator Z9(){
		
		yield return null;
		
			GameObject.Find("a09_sewerage_lampochka").SetActive(false);
			CoreGame.SaveProfile.SaveXML("a09_sewerage_lampochka", "EnabledOff", Application.loadedLevelName);
	}

}
