/*
 * When FirstApply calls F1, it turns off the a08_blue_place collider, empties the current
 * inventory slot, plays a sound, shows a08_blue and sets Teapot_check._blue, recording the
 * collider, sprite and flag changes under the loaded level name.
 */
using UnityEngine;
using static WriteAndReadXML;
using static CoreGame;



public class Blue_place : Apply {
	
	void F1 ()
	{
		GameObject.Find("a08_blue_place").GetComponent<Collider2D>().enabled = false;
		SaveProfile.SaveXML("a08_blue_place",Application.loadedLevelName);
		GameObject.Find(player.currSlot).GetComponent<PickInventory>().CleanInventory();
		gameObject.GetComponent<AudioSource>().Play();
		SaveProfile.SaveXML("a08_blue","SpriteOn",Application.loadedLevelName);
		SaveProfile.SaveParam("a08_block1","Teapot_check","_blue",true,Application.loadedLevelName);
		GameObject.Find("a08_blue").GetComponent<SpriteRenderer>().enabled = true;
		GameObject.Find("a08_block1").GetComponent<Teapot_check>()._blue = true;
	}
	protected override void Start ()
	{
		base.Start ();
		FirstApply += F1;
	}

}
