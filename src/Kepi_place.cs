/*
 * When FirstApply calls F1, it disables this collider, plays the attached sound, shows
 * sherlok_kepi and sets Theatre_check._kepi both live and through SaveParam; this is one of the
 * five flags Theatre_check waits for.
 */
using UnityEngine;
using static WriteAndReadXML;
using static CoreGame;

public class Kepi_place : Apply {

	void F1 ()
	{
		GetComponent<Collider2D>().enabled = false;
		gameObject.GetComponent<AudioSource>().Play();
		SaveProfile.SaveXML(gameObject.name,Application.loadedLevelName);
		GameObject.Find("sherlok_kepi").GetComponent<SpriteRenderer>().enabled = true;
		
		SaveProfile.SaveXML("sherlok_kepi","SpriteOn",Application.loadedLevelName);
		GameObject.Find("Ap_07_theatre").GetComponent<Theatre_check>()._kepi=true;
		SaveProfile.SaveParam("Ap_07_theatre","Theatre_check","_kepi",true,Application.loadedLevelName);
	}
	
	protected override void Start ()
	{
		base.Start ();
		FirstApply += F1;
	}

}
