/*
 * Extends Apply by attaching F1 to FirstApply after base.Start. When F1 fires, it disables this
 * object's collider, saves the new states and returns the held item to its slot. It then plays
 * fenix_fire along with the fenix_korni clip.
 */
using UnityEngine;

public class Fen_candl: Apply {
	
	protected override void Start()	{
		base.Start();
		FirstApply += F1;		
	}
	private void F1(){
		
		
		
		GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = true;
		
		GetComponent<Collider2D>().enabled = false;
		CoreGame.SaveProfile.SaveXML(gameObject.name, Application.loadedLevelName);
		CoreGame.SaveProfile.SaveXML("i04_firecandle", "Collider", Application.loadedLevelName);
		CoreGame.SaveProfile.SaveAnimationState("korni", "svecha_svetit", Application.loadedLevelName);
		StartCoroutine (GameObject.Find(CoreGame.player.currSlot).GetComponent<PickInventory>().GoHome());
		
		
		AnimatorEdit.StartAnimation(GameObject.Find("korni").transform, "fenix_fire");		
		GameObject.Find("fenix_korni").GetComponent<PlayClip>().Play ();
		// Z1 runs when the clip ends, lifting FullBlock and enabling i04_firecandle to match the
		// Collider state saved above.
		GameObject.Find("fenix_korni").GetComponent<PlayClip>().EventFinishMovie += Z1;		
	}
	
	private void Z1(){		
		
		GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = false;
		GameObject.Find("i04_firecandle").GetComponent<Collider2D>().enabled = true;
	}
}
