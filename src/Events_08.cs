/*
 * At startup, hooks the pick event of each of four items. When one is picked, its handler starts a
 * coroutine that waits one frame, then deactivates one or two related scene objects and records
 * them as EnabledOff for the loaded level. Items that GameObject.Find does not return at Start are
 * skipped, so no handler is attached for them.
 */
using UnityEngine;
using System.Collections;
using static WriteAndReadXML;
using static CoreGame;

public class Events_08 : MonoBehaviour {



	void Start()
	{
		GameObject go1 = GameObject.Find("i08_moon");
		if(go1 != null)
		{
			go1.GetComponent<PickItem>().eventPick+= ()=>
			{
				// StartCoroutine with a string looks up the method by name on this component, so
				// renaming Z1 to Z4 breaks these hooks without any compile error.
				StartCoroutine("Z1");
			};
		}




		GameObject go2 = GameObject.Find("i08_fireshield");
		if(go2 != null)
		{
			go2.GetComponent<PickItem>().eventPick+= ()=>
			{
				StartCoroutine("Z2");
			};
		}


		GameObject go3 = GameObject.Find("i08_headtrophy");
		if(go3 != null)
		{
			go3.GetComponent<PickItem>().eventPick+= ()=>
			{
				StartCoroutine("Z3");
			};
		}
		

		GameObject go4 = GameObject.Find("i08_teapot");
		if(go4 != null)
		{
			go4.GetComponent<PickItem>().eventPick+= ()=>
			{
				StartCoroutine("Z4");
			};
		}
	}

	IEnumerator Z1 ()
	{
		yield return null;
		GameObject.Find("mesyac").SetActive(false);
		SaveProfile.SaveXML("mesyac", "EnabledOff", Application.loadedLevelName);
	}
	IEnumerator Z2 ()
	{
		yield return null;
		GameObject.Find("shit").SetActive(false);
		SaveProfile.SaveXML("shit", "EnabledOff", Application.loadedLevelName);
	}
	IEnumerator Z3 ()
	{
		yield return null;
		GameObject.Find("svitok").SetActive(false);
		SaveProfile.SaveXML("svitok", "EnabledOff", Application.loadedLevelName);
		GameObject.Find("a08_svitik").SetActive(false);
		SaveProfile.SaveXML("a08_svitik", "EnabledOff", Application.loadedLevelName);
	}
	IEnumerator Z4 ()
	{
		yield return null;
		GameObject.Find("teapot").SetActive(false);
		SaveProfile.SaveXML("teapot", "EnabledOff", Application.loadedLevelName);
		GameObject.Find("a08_color_teapot").SetActive(false);
		SaveProfile.SaveXML("a08_color_teapot", "EnabledOff", Application.loadedLevelName);
	}

}
