/*
 * Applying the item locks input, disables and saves this collider, clears the used item, and saves
 * zClick_komod's collider and shkaf_rychka's sprite as on. It then plays skaf's set_handle clip,
 * and Z1 applies those two changes to the live scene once AnimatorEdit.OnClicked fires.
 */
using UnityEngine;


public class Handle_komod : Apply {

	private void F1()
	{
		GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = true;
		// сохраняем колайдер
		// SaveXML GameObject
		gameObject.GetComponent<Collider2D>().enabled = false;
		CoreGame.SaveProfile.SaveXML(gameObject.name, Application.loadedLevelName);
		GameObject.Find(CoreGame.player.currSlot).GetComponent<PickInventory>().CleanInventory();
		// SaveXML включение коллайдера
		CoreGame.SaveProfile.SaveXML("zClick_komod", "Collider", Application.loadedLevelName);
		CoreGame.SaveProfile.SaveXML("shkaf_rychka", "SpriteOn", Application.loadedLevelName);
		// SaveAnimationState
		CoreGame.SaveProfile.SaveAnimationState("skaf", "state_handle", Application.loadedLevelName ); 
		AnimatorEdit.OnClicked += Z1;
		StartCoroutine ( AnimatorEdit.FinishAnimation ( GameObject.Find("skaf").transform, "set_handle") );
	}

	protected override void Start()
	{
		base.Start();
		FirstApply += F1;
	}

	void Z1()
	{
		GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = false;
		AnimatorEdit.OnClicked -= Z1;
		GameObject.Find("zClick_komod").GetComponent<Collider2D>().enabled = true;
		// This is the sprite that Click_komod's Z1 later hides.
		GameObject.Find("shkaf_rychka").GetComponent<SpriteRenderer>().enabled = true;
	}

}
