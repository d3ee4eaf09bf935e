/*
 * When FirstApply calls F1, it disables this collider, plays the attached sound, shows
 * sherlok_nakidka and sets Theatre_check._plash, recording each change for the loaded level; this
 * is one of five flags Theatre_check polls.
 */
using UnityEngine;
using static WriteAndReadXML;
using static CoreGame;

public class Plash_place : Apply {

	void F1 ()
	{
		GetComponent<Collider2D>().enabled = false;
		gameObject.GetComponent<AudioSource>().Play();
		SaveProfile.SaveXML(gameObject.name,Application.loadedLevelName);
		GameObject.Find("sherlok_nakidka").GetComponent<SpriteRenderer>().enabled = true;
		
		SaveProfile.SaveXML("sherlok_nakidka","SpriteOn",Application.loadedLevelName);
		GameObject.Find("Ap_07_theatre").GetComponent<Theatre_check>()._plash=true;
		SaveProfile.SaveParam("Ap_07_theatre","Theatre_check","_plash",true,Application.loadedLevelName);
	}
	protected override void Start ()
	{
		base.Start ();
		FirstApply += F1;
	}

}
