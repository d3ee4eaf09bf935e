/*
 * Connects the pick events of scene 28's items to coroutines that remove the matching scenery,
 * persisting part of it as EnabledOff through SaveProfile. Picking the blue bird instead plays the
 * AudioSource on zKP_veshalka directly. Each hookup is made only if its item is still found in the
 * scene.
 */
using UnityEngine;
using System.Collections;

public class Events_28 : MonoBehaviour 
{


	void Start()
	{
		// Each object is looked up twice; the check skips items no longer active, since
		// GameObject.Find returns null for them.
		if(GameObject.Find("i28_onixcat")!=null)
		{
			GameObject.Find("i28_onixcat").GetComponent<PickItem>().eventPick+=()=>{StartCoroutine("FindCat28");};
		}
		if(GameObject.Find("i28_redbird")!=null)
		{
			GameObject.Find("i28_redbird").GetComponent<PickItem>().eventPick+=()=>{StartCoroutine("FindBird28");};
		}
		if(GameObject.Find("i28_platshield")!=null)
		{
			GameObject.Find("i28_platshield").GetComponent<PickItem>().eventPick+=()=>{StartCoroutine("FindShit28");};
		}
		if(GameObject.Find("i28_dnovedra")!=null)
		{
			GameObject.Find("i28_dnovedra").GetComponent<PickItem>().eventPick+=()=>{StartCoroutine("FindDno28");};
		}
		if(GameObject.Find("i28_bluebird")!=null)
		{
			GameObject.Find("i28_bluebird").GetComponent<PickItem>().eventPick+=()=>{GameObject.Find("zKP_veshalka").GetComponent<AudioSource>().Play();};
		}
	}
	// animasii v pokitih predmetah etot
	IEnumerator FindCat28()
	{
		// After waiting one frame, each coroutine deactivates its first object (ChainCat here)
		// without a save entry, and every later object is also recorded as EnabledOff.
		yield return null;
		GameObject.Find("ChainCat").SetActive(false);
		GameObject.Find("kot").SetActive(false);
		CoreGame.SaveProfile.SaveXML("kot","EnabledOff",Application.loadedLevelName);
		GameObject.Find("oweinik").SetActive(false);
		CoreGame.SaveProfile.SaveXML("oweinik","EnabledOff",Application.loadedLevelName);
	}
	IEnumerator FindBird28()
	{
		yield return null;
		GameObject.Find("pingvin").SetActive(false);
		GameObject.Find("popygai").SetActive(false);
		CoreGame.SaveProfile.SaveXML("popygai","EnabledOff",Application.loadedLevelName);
	}
	IEnumerator FindShit28()
	{
		yield return null;
		GameObject.Find("shit").SetActive(false);
		GameObject.Find("wkaf_wit").SetActive(false);
		CoreGame.SaveProfile.SaveXML("wkaf_wit","EnabledOff",Application.loadedLevelName);
	}
	IEnumerator FindDno28()
	{
		yield return null;
		GameObject.Find("dno").SetActive(false);
		GameObject.Find("dno_vedra").SetActive(false);
		CoreGame.SaveProfile.SaveXML("dno_vedra","EnabledOff",Application.loadedLevelName);
	}
}
