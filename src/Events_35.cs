/*
 * Runs scene 35's scripted events. Each level load adds a Show handler to LoadScenes, and on the
 * first visit that handler saves many zone, sprite and animation states, blocks clicks and opens
 * the red one's dialog. Closing that dialog starts Z2, which plays the column removal. Z3 then
 * opens zone_KP_avar, and picking up the axe runs Z4.
 */
using UnityEngine;
using System.Collections;
using System;

public class Events_35 : MonoBehaviour 
{
	/// <summary>
	/// SaveParam is given the name CheckMI1, so the property name must stay in step with that call.
	/// </summary>
	public Boolean CheckMI1
	{
		set{checkMI1=value;}
		get{return checkMI1;}
	}
	public Boolean checkMI1=false;
	void OnLevelWasLoaded()
	{
		//событие при загрузке сцены 
		(FindObjectOfType(typeof(LoadScenes))as LoadScenes).Show+=delegate()
		{
			GameObject TMP=GameObject.Find("zone_MI");
			// GameObject.Find returns null for a missing or inactive zone_MI; the flag also stops
			// a second run within the same session.
			if (TMP==null && CheckMI1==false)//если это первый заход
			{
				CheckMI1=true;
				CoreGame.SaveProfile.SaveXML("zone_KP_avar","Collider",Application.loadedLevelName);
				CoreGame.SaveProfile.SaveXML("state_kolona12","EnabledOff",Application.loadedLevelName);
				CoreGame.SaveProfile.SaveXML("kolonna","EnabledOff",Application.loadedLevelName);

				CoreGame.SaveProfile.SaveXML("zClick_askaxe35","EnabledOff",Application.loadedLevelName);
				CoreGame.SaveProfile.SaveXML("zApply_axe35","Collider",Application.loadedLevelName);
				// Every HintKP's CheckZone runs after the axe zone is saved as a collider and its
				// hint marked ready.
				GameObject.Find("zApply_axe35").GetComponent<ComplexHint>().Ready=true;
				foreach (HintKP h in FindObjectsOfType(typeof(HintKP)))
				{
					h.CheckZone();
				}

				// Each object is found before it is deactivated, because GameObject.Find does not
				// return inactive objects.
				GameObject.Find("anim_red1").SetActive(false);
				CoreGame.SaveProfile.SaveXML("anim_red1","EnabledOff",Application.loadedLevelName);
				GameObject.Find("anim_red3_vzruv").SetActive(false);
				CoreGame.SaveProfile.SaveXML("anim_red3_vzruv","EnabledOff",Application.loadedLevelName);
				GameObject.Find("lampone").SetActive(false);
				CoreGame.SaveProfile.SaveXML("lampone","EnabledOff",Application.loadedLevelName);
				GameObject.Find("lamptwo").SetActive(false);
				CoreGame.SaveProfile.SaveXML("lamptwo","EnabledOff",Application.loadedLevelName);

				CoreGame.SaveProfile.SaveAnimationState("ColumnMoveAway","stater_kolon_net",Application.loadedLevelName);
				CoreGame.SaveProfile.SaveParam("Background","Events_35","CheckMI1",true,Application.loadedLevelName);
				GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled=true;
				GameObject.Find("dialog_red2").GetComponent<Dialog>().OnMouseDown();
			}
		};
		//в дневнике страницу, когда сцена заново загружается после KP с красным
		if (GameObject.Find("Page36_trig")!=null && GameObject.Find("zone_demon_klick")==null)
		{
			BaseDiary.BD.SaveDiary("page36","State_1");
			CoreGame.SaveProfile.SaveXML("Page36_trig",Application.loadedLevelName);
		}
	}
	void Start()
	{
		//событие после закрытия диалога красного
		GameObject TMP=GameObject.Find("dialog_red2");
		if (TMP!=null)
		{
			// Coroutines are started by name, so renaming Z2 or Z4 would silently break these
			// handlers.
			TMP.GetComponent<Dialog>().closeDialog+=delegate(){StartCoroutine("Z2");};
		}
		GameObject TMP1=GameObject.Find("i35_axe");
		if (TMP1!=null)
		{
			TMP1.GetComponent<PickItem>().eventPick+=delegate(){StartCoroutine("Z4");};
		}
	}
	IEnumerator Z2()
	{
		yield return null;
		GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled=true;
		// Z3 is added before the animation starts and removes itself when run.
		AnimatorEdit.OnClicked+=Z3;
		GameObject.Find("state_kolona12").GetComponent<SpriteRenderer>().enabled=false;
		GameObject.Find("kolonna").GetComponent<SpriteRenderer>().enabled=false;
		GameObject.Find("zClick_askaxe35").GetComponent<Collider2D>().enabled=false;
		GameObject.Find("zApply_axe35").GetComponent<Collider2D>().enabled=true;
		//красный убирает колонну
		StartCoroutine(AnimatorEdit.FinishAnimation(GameObject.Find("ColumnMoveAway").transform, "red_ubral_kolonu"));
	}
	void Z3()
	{
		GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled=false;
		AnimatorEdit.OnClicked-=Z3;
		GameObject.Find("zone_KP_avar").GetComponent<Collider2D>().enabled=true;
	}
	IEnumerator Z4()
	{
		yield return null;
		GameObject.Find("axe_kp").SetActive(false);
		CoreGame.SaveProfile.SaveXML("state_topor",Application.loadedLevelName);
		GameObject.Find("state_topor").GetComponent<SpriteRenderer>().enabled=false;
	}
}
