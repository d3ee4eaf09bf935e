/*
 * Wires scene 27's one-off reactions in Start. Each listed object that is found in the scene gets
 * a lambda on its dialog or pick event, and that lambda starts a coroutine by name. The dialog
 * handlers play the recovery movie and animation (Z1) and save that outcome (Z2). The pick
 * handlers hide the scenery that showed the picked item and save it as EnabledOff.
 */
using UnityEngine;
using System.Collections;

public class Events_27 : MonoBehaviour
{
	void Start()
	{
		GameObject asd = GameObject.Find("zone_dial_stick");	
		// GameObject.Find returns null for absent or inactive objects, so each hookup is skipped
		// when its object is gone.
		if(asd!=null) // on  dialog fones
		{
			GameObject.Find("zone_KP_george27").GetComponent<HintKP>().SetActive(true,true);
			GameObject.Find("zone_KP_mamont").GetComponent<HintKP>().SetActive(true,true);
			BaseDiary.BD.SaveDiary("page28","State_1");
			// StartCoroutine with a string needs the name to match a method on this component
			// exactly, so renaming Z1 to Z6 requires changing these strings too.
			asd.GetComponent<Dialog>().closeDialog+=() => {StartCoroutine("Z1");};
			asd.GetComponent<EventPick>().pick+=()=>{StartCoroutine("Z2");};
		}
		
		GameObject go_27_pickhead = GameObject.Find("i27_stathead");	
		if(go_27_pickhead!=null)
		{
			go_27_pickhead.GetComponent<PickItem>().eventPick+=()=>{StartCoroutine("Z3");};
		}

		GameObject go_27_pickcilindr = GameObject.Find("i27_cilindr");	
		if(go_27_pickcilindr!=null)
		{
			go_27_pickcilindr.GetComponent<PickItem>().eventPick+=()=>{StartCoroutine("Z4");};
		}

		GameObject go_27_pickbird = GameObject.Find("i27_greenbird");	
		if(go_27_pickbird!=null)
		{
			go_27_pickbird.GetComponent<PickItem>().eventPick+=()=>{StartCoroutine("Z5");};
		}

		GameObject go_27_pickhand = GameObject.Find("i27_dollhand");	
		if(go_27_pickhand!=null)
		{
			go_27_pickhand.GetComponent<PickItem>().eventPick+=()=>{StartCoroutine("Z6");};
		}
	}
	IEnumerator Z1()
	{
		// Each coroutine yields one frame first, so its work runs on the frame after the event was
		// raised.
		yield return null;
		SpriteRenderer abcd = GameObject.Find("FullBlock").GetComponent<SpriteRenderer>();
		// FullBlock's sprite is made opaque white (alpha 1) while the movie plays, and fully
		// transparent (alpha 0) once EventFinishMovie fires.
		abcd.color = new Color(1,1,1,1);
		GameObject.Find("Movies").GetComponent<Movie>().Play();
		GameObject.Find("Movies").GetComponent<Movie>().EventFinishMovie+=()=>{abcd.color = new Color(0,0,0,0);};
		AnimatorEdit.StartAnimation(GameObject.Find("recovery").transform,"recovery_posle");
		GameObject.Find("lipkiy").SetActive(false);
	}
	IEnumerator Z2()
	{
		yield return null;
		CoreGame.SaveProfile.SaveAnimationState("recovery","recovery_posle",Application.loadedLevelName);
		CoreGame.SaveProfile.SaveXML("lipkiy","EnabledOff",Application.loadedLevelName);
	}
	IEnumerator Z3()
	{
		yield return null;
		// Only golova is saved as EnabledOff; head is hidden live only.
		GameObject.Find("head").SetActive(false);
		GameObject.Find("golova").SetActive(false);
		CoreGame.SaveProfile.SaveXML("golova","EnabledOff",Application.loadedLevelName);
	}
	IEnumerator Z4()
	{
		yield return null;
		GameObject.Find("culindr").SetActive(false);
		CoreGame.SaveProfile.SaveXML("culindr","EnabledOff",Application.loadedLevelName);
	}
	IEnumerator Z5()
	{
		yield return null;
		GameObject.Find("popugay2").SetActive(false);
		CoreGame.SaveProfile.SaveXML("popugay2","EnabledOff",Application.loadedLevelName);
	}
	IEnumerator Z6()
	{
		yield return null;
		GameObject.Find("ryka").SetActive(false);
		CoreGame.SaveProfile.SaveXML("ryka","EnabledOff",Application.loadedLevelName);
	}
}
