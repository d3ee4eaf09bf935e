/*
 * When FirstApply calls F1, the collider goes off, the sound plays, lypa_v_ryke becomes visible
 * and Theatre_check._lupa is set. Each change is also recorded under the loaded level name for the
 * theatre check.
 */
using UnityEngine;
using static WriteAndReadXML;
using static CoreGame;


public class Lupa07_place : Apply {

	void F1 ()
	{
		GetComponent<Collider2D>().enabled = false;
		gameObject.GetComponent<AudioSource>().Play();
		SaveProfile.SaveXML(gameObject.name,Application.loadedLevelName);
		GameObject.Find("lypa_v_ryke").GetComponent<SpriteRenderer>().enabled = true;
		
		SaveProfile.SaveXML("lypa_v_ryke","SpriteOn",Application.loadedLevelName);
		GameObject.Find("Ap_07_theatre").GetComponent<Theatre_check>()._lupa=true;
		SaveProfile.SaveParam("Ap_07_theatre","Theatre_check","_lupa",true,Application.loadedLevelName);
	}
	protected override void Start ()
	{
		base.Start ();
		FirstApply += F1;
	}
}
