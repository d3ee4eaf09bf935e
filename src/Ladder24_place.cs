/*
 * Applying the item places the ladder with no animation or input lock. F1 disables and saves this
 * collider, clears the used item, enables and saves the i24_malachite collider, and shows the
 * lestnica sprite with its sound, saving it as on.
 */
using UnityEngine;


public class Ladder24_place : Apply {

	void F1()
	{
		gameObject.GetComponent<Collider2D>().enabled = false;
		CoreGame.SaveProfile.SaveXML(gameObject.name, Application.loadedLevelName);
		GameObject.Find(CoreGame.player.currSlot).GetComponent<PickInventory>().CleanInventory();
		GameObject.Find("i24_malachite").GetComponent<Collider2D>().enabled = true;
		CoreGame.SaveProfile.SaveXML("i24_malachite", "Collider", Application.loadedLevelName);
		// Появление лестницы
		GameObject.Find("lestnica").GetComponent<SpriteRenderer>().enabled = true;
		GameObject.Find("lestnica").GetComponent<AudioSource>().Play();
		CoreGame.SaveProfile.SaveXML("lestnica", "SpriteOn", Application.loadedLevelName);
	}

	protected override void Start()
	{
		base.Start();
		FirstApply += F1;
	}

}
