/*
 * Applying the dragon to the open book swaps kniga_otkruta back to kniga_zakruta, shows myshket,
 * clears the held item and plays set_drakon. Z1 then makes i16_pistol clickable, and Events_book
 * hooks its pickup.
 */
using UnityEngine;

public class Dragon_place : Apply {

	protected override void Start()
	{
		base.Start ();
		FirstApply += F1;
	}
	void F1(){
		GameObject.Find("FullBlock").GetComponent<Collider2D> ().enabled=true;
		GameObject.Find ("zApply_dragon").GetComponent<Collider2D> ().enabled=false;
		// These three entries name scene16 directly instead of the loaded level. Click_book saves
		// the same book sprites the same way.
		CoreGame.SaveProfile.SaveXML("kniga_zakruta","SpriteOn","scene16");
		CoreGame.SaveProfile.SaveXML("kniga_otkruta","SpriteOff","scene16");
		CoreGame.SaveProfile.SaveXML("myshket","SpriteOn","scene16");
		CoreGame.SaveProfile.SaveXML("i16_pistol","Collider",Application.loadedLevelName);
		CoreGame.SaveProfile.SaveXML("zApply_dragon",Application.loadedLevelName);

		GameObject.Find(CoreGame.player.currSlot).GetComponent<PickInventory>().CleanInventory();
		CoreGame.SaveProfile.SaveAnimationState ("cartoon_book", "priz", Application.loadedLevelName);
		AnimatorEdit.OnClicked += Z1;
		StartCoroutine (AnimatorEdit.FinishAnimation (GameObject.Find ("cartoon_book").transform, "set_drakon"));

	}
	void Z1(){
		GameObject.Find ("FullBlock").GetComponent<Collider2D>().enabled=false;
		AnimatorEdit.OnClicked -= Z1;
		GameObject.Find ("i16_pistol").GetComponent<Collider2D>().enabled=true;

	}
}
