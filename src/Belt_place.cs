/*
 * When the inherited FirstApply delegate calls F1, it disables this collider, plays the attached
 * sound, shows sherlok_poyas and sets Theatre_check._belt, recording each change under the loaded
 * level name; Theatre_check waits for this flag and four others.
 */
using UnityEngine;
using static WriteAndReadXML;
using static CoreGame;

public class Belt_place : Apply {
	
	void F1 ()
	{
		GetComponent<Collider2D>().enabled = false;
		gameObject.GetComponent<AudioSource>().Play();
		SaveProfile.SaveXML(gameObject.name,Application.loadedLevelName);
		GameObject.Find("sherlok_poyas").GetComponent<SpriteRenderer>().enabled = true;
		
		SaveProfile.SaveXML("sherlok_poyas","SpriteOn",Application.loadedLevelName);
		GameObject.Find("Ap_07_theatre").GetComponent<Theatre_check>()._belt=true;
		SaveProfile.SaveParam("Ap_07_theatre","Theatre_check","_belt",true,Application.loadedLevelName);
	}

	protected override void Start ()
	{
		base.Start ();
		FirstApply += F1;
	}
	
}
