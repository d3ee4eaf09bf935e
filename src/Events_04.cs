/*
 * Wires the scene's one-time reactions at Start. A handler on Loupe.loupe.FindItem runs the
 * hidden-object reveal sequence, and pick handlers on up to seven item objects each hide a
 * matching scene object and save that change. Every pick handler starts its coroutine by string
 * name, so the Z1 to Z7 method names must stay as they are. Each coroutine waits one frame, then
 * changes the scene and writes the same change to CoreGame.SaveProfile for the loaded level.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class Events_04: MonoBehaviour {
	void Start ()
	{		
		Loupe.loupe.ClearEvent ();
		// The reveal handler updates the live scene and the save profile side by side, so each
		// save call matches the change next to it. FullBlock's collider is turned on here, and Z8
		// turns it off when lakov_sled's animation finishes.
		Loupe.loupe.FindItem += delegate() {
			
			AnimatorEdit.StartAnimation(GameObject.FindWithTag("HiddenEffect").transform, "lupa_effect_deactivate");
			AnimatorEdit.StartAnimation(GameObject.Find("finding_effect").transform, "state_activate");
			AnimatorEdit.StartAnimation(GameObject.Find("tuman_iskatel").transform, "rasseivaetsya");

			GameObject.Find("zone_lupa_ask").SetActive(false);
			CoreGame.SaveProfile.SaveXML("zone_lupa_ask", Application.loadedLevelName);
			CoreGame.SaveProfile.SaveAnimationState("tuman_iskatel", "state_net", Application.loadedLevelName);


			// FindWithTag returns a single object, so only one HiddenObject gets its collider
			// enabled and saved under its own name.
			GameObject.FindWithTag("HiddenObject").GetComponent<Collider2D>().enabled = true;			
			CoreGame.SaveProfile.SaveXML(GameObject.FindWithTag("HiddenObject").name, "Collider", Application.loadedLevelName);
			CoreGame.SaveProfile.SaveAnimationState("lakov_sled", "ReadyState", Application.loadedLevelName);
			GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = true;

			AnimationObject obj = GameObject.Find("lakov_sled").AddComponent<AnimationObject>();
			GameObject.Find("AskSled").GetComponent<Collider2D>().enabled = true;
			CoreGame.SaveProfile.SaveXML("AskSled", WriteAndReadXML.Parametrs.ColliderOn, Application.loadedLevelName);
			obj.FinishAnim += Z8;
			obj.PlayAnimation("ActiveState");
			GameObject.Find("Movies_1").GetComponent<Movie>().Play ();
			// When Movies_1 reports its end, this disables the movie's BoxCollider, updates diary
			// page8, and starts and saves the monster animations.
			GameObject.Find("Movies_1").GetComponent<Movie>().EventFinishMovie +=delegate() {
				GameObject.Find("Movies_1").GetComponent<BoxCollider>().enabled = false;
				BaseDiary.BD.SaveDiary("page8", "State_1");
				AnimatorEdit.StartAnimation(GameObject.Find("monster1").transform, "monster_main");
				CoreGame.SaveProfile.SaveAnimationState("monster1", "monster_main", Application.loadedLevelName);
				CoreGame.SaveProfile.SaveAnimationState("monster", "monster_tusit", Application.loadedLevelName);
			};
			
			// The BoxCollider is enabled here and disabled again by the finish handler above.
			GameObject.Find("Movies_1").GetComponent<BoxCollider>().enabled = true;
			GameObject.Find("Blocker").GetComponent<Collider2D>().enabled = false;
			CoreGame.SaveProfile.SaveXML("Blocker", WriteAndReadXML.Parametrs.ColliderOff, Application.loadedLevelName);
			CoreGame.SaveProfile.SaveXML("Movies_1", Application.loadedLevelName);
			AnimationObject anim = GameObject.Find("monster").AddComponent<AnimationObject>();
			anim.PlayAnimation("monster_vipal");
			// Calls the HintInScene click handler on zClick_first directly, as if that object had
			// been clicked.
			GameObject.Find("zClick_first").GetComponent<HintInScene>().OnMouseDown();
			CoreGame.SaveProfile.SaveXML("zApply_termit", "Collider", Application.loadedLevelName);			
			GameObject.Find("zApply_termit").GetComponent<Collider2D>().enabled = true;
			GameObject.Find("nosunduk").GetComponent<SpriteRenderer>().enabled = false;
			CoreGame.SaveProfile.SaveXML("nosunduk", WriteAndReadXML.Parametrs.SpriteOff, Application.loadedLevelName);			
		};
		

		// Each item lookup is null-checked because GameObject.Find returns null for a missing or
		// inactive object, so a handler is attached only where the object exists.
		GameObject zone_candle = GameObject.Find("zone_candle");
		if (zone_candle != null){
			zone_candle.GetComponent<PickItem>().eventPick += delegate {
				StartCoroutine("Z1");
			};
		}
		GameObject firecandle = GameObject.Find("i04_firecandle");
		if (firecandle != null){
			firecandle.GetComponent<PickItem>().eventPick += delegate {
				StartCoroutine("Z2");
			};
		}
		GameObject efes = GameObject.Find("i04_efes");
		if (efes != null){
			efes.GetComponent<PickItem>().eventPick += delegate {
				StartCoroutine("Z3");
			};
		}
		GameObject pog = GameObject.Find("i04_pogodnik");
		if (pog != null){
			pog.GetComponent<PickItem>().eventPick += delegate {
				StartCoroutine("Z4");
			};
		}
		GameObject banka = GameObject.Find("i04_banka");
		if (banka != null){
			banka.GetComponent<PickItem>().eventPick += delegate {
				StartCoroutine("Z5");
			};
		}
		GameObject scope_04 = GameObject.Find("i04_scope04");
		if (scope_04 != null){
			scope_04.GetComponent<PickItem>().eventPick += delegate {
				StartCoroutine("Z6");
			};			
		}		
		
		GameObject sherlock = GameObject.Find("i04_sherlock");
		if (sherlock != null){
			sherlock.GetComponent<PickItem>().eventPick += delegate {
				StartCoroutine("Z7");
			};			
		}
	}

	
	/// <summary>
	/// Waits one frame after the pick event, then hides the svecha2 sprite and saves it as
	/// SpriteOff.
	/// </summary>
	IEnumerator Z1()
	{
		yield return null;
		GameObject.Find("svecha2").GetComponent<SpriteRenderer>().enabled = false;

		CoreGame.SaveProfile.SaveXML("svecha2", "SpriteOff", Application.loadedLevelName);

	}	
	/// <summary>
	/// Destroy takes effect at the end of the frame, after the save call, and both korni and
	/// a04_podcvechnik2 are saved with the two-argument SaveXML.
	/// </summary>
	IEnumerator Z2()
	{
		yield return null;
		Destroy(GameObject.Find("korni"));
		CoreGame.SaveProfile.SaveXML("korni", Application.loadedLevelName);
		GameObject.Find("a04_podcvechnik2").SetActive(false);
		CoreGame.SaveProfile.SaveXML("a04_podcvechnik2",  Application.loadedLevelName);
	}
	IEnumerator Z3()
	{
		yield return null;
		GameObject.Find("handle").GetComponent<SpriteRenderer>().enabled = false;
		CoreGame.SaveProfile.SaveXML("handle", "SpriteOff", Application.loadedLevelName);
	}
	IEnumerator Z4()
	{
		yield return null;
		GameObject.Find("pogodnik").GetComponent<SpriteRenderer>().enabled = false;
		CoreGame.SaveProfile.SaveXML("pogodnik", "SpriteOff", Application.loadedLevelName);
	}
	IEnumerator Z5()
	{
		yield return null;
		GameObject.Find("banka").GetComponent<SpriteRenderer>().enabled = false;
		CoreGame.SaveProfile.SaveXML("banka", "SpriteOff", Application.loadedLevelName);
	}
	/// <summary>
	/// Deactivates the object rather than hiding its sprite, and saves it as EnabledOff to match.
	/// </summary>
	IEnumerator Z6()
	{
		yield return null;
		GameObject.Find("garden_zarosli_state_telescopepart").SetActive(false);
		CoreGame.SaveProfile.SaveXML("garden_zarosli_state_telescopepart", "EnabledOff", Application.loadedLevelName);
	}
	IEnumerator Z7()
	{
		yield return null;
		GameObject.Find("garden_zarosli_state_sherlok").SetActive(false);
		CoreGame.SaveProfile.SaveXML("garden_zarosli_state_sherlok", "EnabledOff", Application.loadedLevelName);
	}	
	private static WindowPickItem.CloseMove pj;
	/// <summary>
	/// Attached to lakov_sled's FinishAnim in the reveal handler, and releases the FullBlock
	/// collider that was turned on there.
	/// </summary>
	private void Z8()
	{
		GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = false;
	}
}
