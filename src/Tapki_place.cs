/*
 * When FirstApply calls F1, it disables this collider, plays the sound, shows both tapok_left and
 * tapok_right and sets Theatre_check._tapki, recording every change under the loaded level name;
 * Theatre_check needs this flag along with four others.
 */
using UnityEngine;
using static WriteAndReadXML;
using static CoreGame;

public class Tapki_place : Apply {

	void F1 ()
	{
		GetComponent<Collider2D>().enabled = false;
		gameObject.GetComponent<AudioSource>().Play();
		SaveProfile.SaveXML(gameObject.name,Application.loadedLevelName);
		GameObject.Find("tapok_left").GetComponent<SpriteRenderer>().enabled = true;
		SaveProfile.SaveXML("tapok_left","SpriteOn",Application.loadedLevelName);
		GameObject.Find("tapok_right").GetComponent<SpriteRenderer>().enabled = true;
		SaveProfile.SaveXML("tapok_right","SpriteOn",Application.loadedLevelName);
		GameObject.Find("Ap_07_theatre").GetComponent<Theatre_check>()._tapki=true;
		SaveProfile.SaveParam("Ap_07_theatre","Theatre_check","_tapki",true,Application.loadedLevelName);
	}
	protected override void Start ()
	{
		base.Start ();
		FirstApply += F1;
	}
}
