/*
 * Reacts to picking up three items in scene 36. Each pickup starts a coroutine by name that waits
 * one frame, hides the matching scene objects and saves them as EnabledOff. For the halberd and
 * the file, it also plays a sound on a nearby zone. Each hookup is skipped when its item is not
 * found.
 */
using UnityEngine;
using System.Collections;

public class Events_36 : MonoBehaviour 
{
	void Start()
	{
		GameObject TMP=GameObject.Find("i36_steklo");
		if (TMP!=null)
		{
			TMP.GetComponent<PickItem>().eventPick+=delegate(){StartCoroutine("Z1");};
		}
		GameObject TMP1=GameObject.Find("i36_halberd");
		if (TMP1!=null)
		{
			TMP1.GetComponent<PickItem>().eventPick+=delegate(){StartCoroutine("Z2");};
		}
		GameObject TMP2=GameObject.Find("i36_napilnik");
		if (TMP2!=null)
		{
			TMP2.GetComponent<PickItem>().eventPick+=delegate(){StartCoroutine("Z3");};
		}
	}
	IEnumerator Z1()
	{
		yield return null;
		GameObject.Find("zamotannoe_steklo").SetActive(false);
		GameObject.Find("zerkalo").SetActive(false);
		CoreGame.SaveProfile.SaveXML("zerkalo","EnabledOff",Application.loadedLevelName);
	}
	IEnumerator Z2()
	{
		yield return null;
		GameObject.Find("alebarda").SetActive(false);
		CoreGame.SaveProfile.SaveXML("alebarda","EnabledOff",Application.loadedLevelName);
		GameObject.Find("zKP_pillory").GetComponent<AudioSource>().Play();
	}
	IEnumerator Z3()
	{
		yield return null;
		GameObject.Find("napilnik1").SetActive(false);
		CoreGame.SaveProfile.SaveXML("napilnik1","EnabledOff",Application.loadedLevelName);
		GameObject.Find("zKP_bed").GetComponent<AudioSource>().Play();
	}
}
