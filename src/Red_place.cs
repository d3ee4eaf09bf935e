/*
 * Places the red or blue item: MultyApply's one event runs F1 and two runs F2, which repeat the
 * same steps for their colour. Each step triggers the place's hint, saves it, empties the held
 * slot, plays the sound, shows the coloured sprite and sets the matching Teapot_check flag.
 */
using UnityEngine;

public class Red_place : MultyApply {
	
	protected override void Start()
	{
		base.Start();
		one += F1;
		two += F2;
	}
	
	private void F1(){
		GameObject.Find("a08_red_place").GetComponent<HintInScene>().OnMouseDown();
		
		CoreGame.SaveProfile.SaveXML ("a08_red_place", Application.loadedLevelName); 
		
		GameObject.Find(CoreGame.player.currSlot).GetComponent<PickInventory>().CleanInventory ();
		
		gameObject.GetComponent<AudioSource>().Play();
		CoreGame.SaveProfile.SaveXML("a08_red", "SpriteOn", Application.loadedLevelName);
		// The flag is written to the save and also set on the live component below, since
		// Teapot_check's Update reads only the live field.
		CoreGame.SaveProfile.SaveParam("a08_block1", "Teapot_check", "_red1", true, Application.loadedLevelName);
		GameObject.Find("a08_red").GetComponent<SpriteRenderer>().enabled = true;
		GameObject.Find("a08_block1").GetComponent<Teapot_check>()._red1 = true;
	}
	
	
	private void F2(){
		GameObject.Find("a08_blue_place").GetComponent<HintInScene>().OnMouseDown();
		
		CoreGame.SaveProfile.SaveXML ("a08_blue_place", Application.loadedLevelName); 
		
		GameObject.Find(CoreGame.player.currSlot).GetComponent<PickInventory>().CleanInventory ();
		
		gameObject.GetComponent<AudioSource>().Play();
		CoreGame.SaveProfile.SaveXML("a08_blue", "SpriteOn", Application.loadedLevelName);
		CoreGame.SaveProfile.SaveParam("a08_block1", "Teapot_check", "_blue", true, Application.loadedLevelName);
		GameObject.Find("a08_blue").GetComponent<SpriteRenderer>().enabled = true;
		GameObject.Find("a08_block1").GetComponent<Teapot_check>()._blue = true;
	}

}
