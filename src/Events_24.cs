/*
 * Wires the scene's event handlers at Start. The loupe's FindItem handler reveals the hidden
 * object, removes zone_lupa_ask, saves both changes and plays the fog's tuman_off animation under
 * the FullBlock lock. Z6 lifts that lock when the AnimationObject finishes. Each of five pickable
 * items, if present, gets an eventPick handler that starts a coroutine by name, Z1 to Z5, which
 * hides the matching scene object.
 */
using UnityEngine;
using System.Collections;

public class Events_24 : MonoBehaviour {

	// Use this for initialization
	void Start () 
	{
		Loupe.loupe.ClearEvent ();
		Loupe.loupe.FindItem += () => {
			StartCoroutine(AnimatorEdit.FinishAnimation(GameObject.FindWithTag("HiddenEffect").transform,"lupa_effect_deactivate"));
			StartCoroutine(AnimatorEdit.FinishAnimation(GameObject.Find("finding_effect").transform, "state_activate"));
			GameObject.FindWithTag ("HiddenObject").GetComponent<Collider2D> ().enabled = true;
			CoreGame.SaveProfile.SaveXML(GameObject.FindWithTag ("HiddenObject").name,"Collider", Application.loadedLevelName);
			GameObject.Find("zone_lupa_ask").SetActive(false);
			CoreGame.SaveProfile.SaveXML("zone_lupa_ask", Application.loadedLevelName);
			// Анимация сдувания тумана
			CoreGame.SaveProfile.SaveAnimationState("tumanolupa", "state_tumana_net", Application.loadedLevelName);
			GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = true;
			// Each find adds a new AnimationObject to tumanolupa, and Z6 is tied to that
			// instance's FinishAnim.
			AnimationObject AO = GameObject.Find("tumanolupa").AddComponent<AnimationObject>();
			AO.FinishAnim += Z6;
			AO.PlayAnimation("tuman_off");
		};
		GameObject rubin = GameObject.Find("i24_ruby");
		// GameObject.Find returns null when no active object has the name, so an absent item gets
		// no handler.
		if (rubin != null)
			rubin.GetComponent<PickItem>().eventPick += () =>  { StartCoroutine ("Z1");};
        GameObject malach = GameObject.Find("i24_malachite");
        if (malach != null)
            malach.GetComponent<PickItem>().eventPick += () => { StartCoroutine("Z2"); };
        GameObject comod = GameObject.Find("i24_comodruchka");
        if (comod != null)
            comod.GetComponent<PickItem>().eventPick += () => { StartCoroutine("Z3"); };
        GameObject lov = GameObject.Find("i24_lovecsnov");
        if (lov != null)
            lov.GetComponent<PickItem>().eventPick += () => { StartCoroutine("Z4"); };
        GameObject trans = GameObject.Find("i24_trans2");
        if (trans != null)
            trans.GetComponent<PickItem>().eventPick += () => { StartCoroutine("Z5"); };
    }


	IEnumerator Z1()
	{
		// Yielding once defers the scene changes by a frame, until after the pick handler has
		// returned.
		yield return 0;
		// These two saves target scene22 rather than the currently loaded scene.
		CoreGame.SaveProfile.SaveXML("zone_HOG", "Collider", "scene22");
		CoreGame.SaveProfile.SaveAnimationState("hog", "hog_on", "scene22");
        GameObject.Find("rubin").SetActive(false);
        CoreGame.SaveProfile.SaveXML("rubin", "EnabledOff", Application.loadedLevelName);
    }
	IEnumerator Z2()
	{
		yield return 0;
        GameObject.Find("malahit").SetActive(false);
        CoreGame.SaveProfile.SaveXML("malahit", "EnabledOff", Application.loadedLevelName);
    }

	IEnumerator Z3()
	{
		yield return 0;
        // Unlike Z1, Z2, Z4 and Z5, this hides ruchka1 without saving an EnabledOff record.
        GameObject.Find("ruchka1").SetActive(false);
    }
	IEnumerator Z4()
	{
		yield return 0;
        GameObject.Find("lovec").SetActive(false);
        CoreGame.SaveProfile.SaveXML("lovec", "EnabledOff", Application.loadedLevelName);
    }
	IEnumerator Z5()
	{
		yield return 0;
        GameObject.Find("transistor").SetActive(false);
        CoreGame.SaveProfile.SaveXML("transistor", "EnabledOff", Application.loadedLevelName);
    }

	void Z6()
	{
		GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = false;
	}
}
