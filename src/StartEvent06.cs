/*
 * This file wires the scene06 story chain. Start hooks the pick, dialog and move events of named
 * scene objects to coroutines Z1 to Z12. Each coroutine waits one frame, then changes sprites,
 * colliders or the stoika animation and writes the matching SaveProfile entries. A null check
 * guards each lookup, so handlers are attached only for objects present in the scene.
 * OnLevelWasLoaded separately hooks the loader's Show event. If _mordared is set, it plays the
 * freeze sequence, whose callback saves diary page12, opens Menu_Again_alpha and sets the
 * profile's completion flag.
 */
using UnityEngine;
using System.Collections;
using static CoreGame;

public class StartEvent06 : MonoBehaviour
{
	/// <summary>
	/// This flag is read only inside the Show handler. The handler clears it and saves false
	/// through SaveParam on Background, so the freeze plays once per set.
	/// </summary>
	public bool mordared;
	public bool _mordared
	{
		get
		{
			return mordared;
		}
		set
		{
			mordared = value;
		}
	}
	void OnLevelWasLoaded()
	{
		// The freeze waits for LoadScenes.Show rather than running at load time. The flag is
		// checked when Show fires, not when the handler is added.
		LoadScenes ls = FindObjectOfType(typeof (LoadScenes)) as LoadScenes;
		ls.Show+= ()=>
		{
			if (_mordared)
			{
				mordared = false;
				// This save uses the fixed scene name scene06, while the other saves in this
				// handler use the loaded level name.
				SaveProfile.SaveParam("Background", "StartEvent06", "_mordared", false,"scene06");
				SaveProfile.SaveAnimationState("recowery","recovery_subzero",Application.loadedLevelName);
				SaveProfile.SaveXML("a06_rapcold","SpriteOn", Application.loadedLevelName);
				GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = true;
				AnimatorEdit.OnClicked += OnFreezeFinished;
				StartCoroutine(AnimatorEdit.FinishAnimation(GameObject.Find("red_mord").transform,"zamorozka"));
				GameObject.Find("red_mord1").GetComponent<PlayClip>().Play();
			}
		};
	}

	void Start()
	{
		GameObject rap8 = GameObject.Find("zona_rap8");
		if (rap8!=null)
		{
			// Picking zona_rap8 turns on the zona_rap10 hint in the live scene and saves that hint
			// for scene06.
			rap8.GetComponent<PickItem>().eventPick+= ()=>
			{
				GameObject.Find("zona_rap10").GetComponent<HintInScene>().SetActive(true,true);
				SaveProfile.SaveHint("zona_rap10",true,true,0,"scene06");
			};
		}
		GameObject trost = GameObject.Find("i06_trost");
		if (trost!=null)
		{
			// The coroutines are started by method name, so renaming any of Z1 to Z12 breaks these
			// hooks without a compile error.
			trost.GetComponent<PickItem>().eventPick+= ()=>StartCoroutine("Z1");
		}
		GameObject scope = GameObject.Find("i06_scope02");
		if (scope!=null)
		{
			scope.GetComponent<PickItem>().eventPick+= ()=>StartCoroutine("Z2");
		}
		GameObject rap3 = GameObject.Find("zona_rap3");
		if (rap3!=null)
		{
			// The zona_rap3 dialog is the one opened by Greben_rap after its animation. Closing it
			// starts Z3, which unlocks i06_puzzle.
			rap3.GetComponent<Dialog>().closeDialog+= ()=>StartCoroutine("Z3");
		}
		GameObject puzzle = GameObject.Find("i06_puzzle");
		if (puzzle!=null)
		{
			puzzle.GetComponent<PickItem>().eventPick+= ()=>StartCoroutine("Z4");
		}
		GameObject rap5 = GameObject.Find("zona_rap5");
		if (rap5!=null)
		{
			rap5.GetComponent<Dialog>().closeDialog+= ()=>StartCoroutine("Z5");
		}
		GameObject coffe = GameObject.Find("i06_coffegrain");
		if (coffe!=null)
		{
			coffe.GetComponent<PickItem>().eventPick+= ()=>StartCoroutine("Z6");
		}
		GameObject key = GameObject.Find("i06_keypodval");
		if (key!=null)
		{
			key.GetComponent<PickItem>().eventPick+= ()=>StartCoroutine("Z7");
		}
		GameObject chashka = GameObject.Find("i06_chashkacofee");
		if (chashka!=null)
		{
			chashka.GetComponent<PickItem>().eventPick+= ()=>StartCoroutine("Z8");
		}
		GameObject spravka = GameObject.Find("zona_rap7");
		if (spravka!=null)
		{
			spravka.GetComponent<Dialog>().closeDialog+= ()=>StartCoroutine("Z9");
			// startDialog saves daet_kluch and the zona_rap8 collider as soon as the dialog opens.
			// Z9 enables that collider in the live scene only after the dialog closes.
			spravka.GetComponent<Dialog>().startDialog+= ()=>
			{
				SaveProfile.SaveAnimationState("stoika","daet_kluch",Application.loadedLevelName);	
				SaveProfile.SaveXML("zona_rap8","Collider",Application.loadedLevelName);
			};
		}

		GameObject stat1 = GameObject.Find("zona_rap8");
		if (stat1!=null)
		{
			// zona_rap8 is looked up again here. This eventPick handler runs in addition to the
			// one added above and resets stoika to parpucel_default.
			stat1.GetComponent<PickItem>().eventPick+= ()=>
			{
				AnimatorEdit.StartAnimation(GameObject.Find("stoika").transform,"parpucel_default");
			};
			// endMove is a separate event from eventPick. Z10 saves the stoika state and opens the
			// zona_rap9 dialog, which moves the chain to the next step.
			stat1.GetComponent<PickItem>().endMove+= ()=>StartCoroutine("Z10");
		}

		GameObject rap9 = GameObject.Find("zona_rap9");
		if (rap9!=null)
		{
			// Z11 repeats the saves done in startDialog and also enables the zona_rap10 collider
			// in the scene.
			rap9.GetComponent<Dialog>().closeDialog+= ()=>StartCoroutine("Z11");
			rap9.GetComponent<Dialog>().startDialog+= ()=>
			{
				SaveProfile.SaveAnimationState("stoika","daet_kinjal",Application.loadedLevelName);	
				SaveProfile.SaveXML("zona_rap10","Collider",Application.loadedLevelName);
			};
		}
		GameObject hint2 = GameObject.Find("zona_rap10");
		if (hint2!=null)
		{
			hint2.GetComponent<PickItem>().eventPick+= ()=>
			{
				AnimatorEdit.StartAnimation(GameObject.Find("stoika").transform,"parpucel_default");
			};
			// After the move ends, Z12 unlocks zona_rap12 in the same way.
			hint2.GetComponent<PickItem>().endMove+= ()=>StartCoroutine("Z12");
		}
	}

	/// <summary>
	/// Z1 and Z2 hide the KP sprites of the picked item, then deactivate the matching main-scene
	/// object. SpriteOff is saved for each hidden sprite.
	/// </summary>
	private IEnumerator Z1()
	{
		yield return null;
		GameObject.Find("rost_kp").GetComponent<SpriteRenderer>().enabled = false;
		SaveProfile.SaveXML("rost_kp","SpriteOff",Application.loadedLevelName);
		GameObject.Find("chehol_state_trost_shadow_kp").GetComponent<SpriteRenderer>().enabled = false;
		SaveProfile.SaveXML("chehol_state_trost_shadow_kp","SpriteOff",Application.loadedLevelName);
		GameObject.Find("a06_maintrost").SetActive(false);
		SaveProfile.SaveXML("a06_maintrost",Application.loadedLevelName);
	}

	private IEnumerator Z2()
	{
		yield return null;
		GameObject.Find("eleskop_kp").GetComponent<SpriteRenderer>().enabled = false;
		SaveProfile.SaveXML("eleskop_kp","SpriteOff",Application.loadedLevelName);
		GameObject.Find("hadow_kp").GetComponent<SpriteRenderer>().enabled = false;
		SaveProfile.SaveXML("hadow_kp","SpriteOff",Application.loadedLevelName);
		GameObject.Find("a06_mainscope").SetActive(false);
		SaveProfile.SaveXML("a06_mainscope",Application.loadedLevelName);
	}

	private IEnumerator Z3()
	{
		yield return null;
		GameObject.Find("i06_puzzle").GetComponent<Collider2D>().enabled = true;
		SaveProfile.SaveXML("i06_puzzle","Collider",Application.loadedLevelName);
		SaveProfile.SaveAnimationState("stoika","daet_chelust",Application.loadedLevelName);
	}

	private IEnumerator Z4()
	{
		yield return null;
		// Once deactivated, chelyst_kp can no longer be found by GameObject.Find, which skips
		// inactive objects. EnabledOff is saved for it.
		GameObject.Find("chelyst_kp").SetActive(false);
		SaveProfile.SaveXML("chelyst_kp","EnabledOff",Application.loadedLevelName);
		AnimatorEdit.StartAnimation(GameObject.Find("stoika").transform,"parpucel_default");
		SaveProfile.SaveAnimationState("stoika","parpucel_default",Application.loadedLevelName);
	}

	private IEnumerator Z5()
	{
		yield return null;
		GameObject.Find("i06_coffegrain").GetComponent<Collider2D>().enabled = true;
		SaveProfile.SaveXML("i06_coffegrain","Collider",Application.loadedLevelName);
		SaveProfile.SaveAnimationState("stoika","daet_zerna",Application.loadedLevelName);
		GameObject.Find("zona_rap6").GetComponent<Collider2D>().enabled = true;
		SaveProfile.SaveXML("zona_rap6","Collider",Application.loadedLevelName);
	}

	private IEnumerator Z6()
	{
		yield return null;
		GameObject.Find("zerna_kp").SetActive(false);
		SaveProfile.SaveXML("zerna_kp","EnabledOff",Application.loadedLevelName);
		// Z6 leaves stoika in parpucel_merznit, both in the running animation and in the saved
		// state.
		AnimatorEdit.StartAnimation(GameObject.Find("stoika").transform,"parpucel_merznit");
		SaveProfile.SaveAnimationState("stoika","parpucel_merznit",Application.loadedLevelName);
	}

	private IEnumerator Z7()
	{
		yield return null;
		GameObject.Find("lodon_empty").GetComponent<SpriteRenderer>().enabled = true;
		SaveProfile.SaveXML("lodon_empty","SpriteOn",Application.loadedLevelName);
	}
	private IEnumerator Z8()
	{
		yield return null;
		GameObject.Find("chashka").SetActive(false);
		SaveProfile.SaveXML("chashka","EnabledOff",Application.loadedLevelName);
	}

	private IEnumerator Z9()
	{
		yield return null;
		GameObject.Find("zona_rap8").GetComponent<Collider2D>().enabled = true;
		// Diary page14 is recorded when the zona_rap7 dialog closes.
		BaseDiary.BD.SaveDiary("page14","State_1");

	}

	private IEnumerator Z10()
	{
		yield return null;
		SaveProfile.SaveAnimationState("stoika","parpucel_default",Application.loadedLevelName);	
		GameObject.Find("zona_rap9").GetComponent<Dialog>().OnMouseDown();
	}

	private IEnumerator Z11()
	{
		yield return null;
		SaveProfile.SaveAnimationState("stoika","daet_kinjal",Application.loadedLevelName);
		SaveProfile.SaveXML("zona_rap10","Collider",Application.loadedLevelName);
		GameObject.Find("zona_rap10").GetComponent<Collider2D>().enabled = true;
	}

	private IEnumerator Z12()
	{
		yield return null;
		SaveProfile.SaveAnimationState("stoika","parpucel_default",Application.loadedLevelName);
		SaveProfile.SaveXML("zona_rap12","Collider",Application.loadedLevelName);
		GameObject.Find("zona_rap12").GetComponent<Collider2D>().enabled = true;
	}

	/// <summary>
	/// This callback runs once per freeze because it removes itself from OnClicked before doing
	/// anything else.
	/// </summary>
	private void OnFreezeFinished()
	{
		GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = false;
		AnimatorEdit.OnClicked -= OnFreezeFinished;
		AnimatorEdit.StartAnimation(GameObject.Find("recowery").transform,"recovery_subzero");
		GameObject.Find("a06_rapcold").GetComponent<SpriteRenderer>().enabled = true;
		BaseDiary.BD.SaveDiary("page12","State_1");
		Menu_Again_alpha.MA.Open();
		// The key is the current profile name plus _CompliteGame, so each profile keeps its own
		// flag. For a profile named P, the key is P_CompliteGame with the value 1.
		PlayerPrefs.SetInt(Profile.CurrentName+"_CompliteGame",1);
	}
}
