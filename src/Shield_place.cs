/*
 * Applying the item locks input, disables zone_KP_pech, clears the used item and saves hog1's
 * sprite, zone_HOG's collider and the hog's hog_on state. It then plays PechOpen's set_shit clip.
 * The live scene catches up in Z1, which unlocks input, enables zone_HOG, starts hog_on, closes
 * the open KP and shows hog1 with its sound.
 */
using UnityEngine;


public class Shield_place : Apply {

	void F1()
	{
		GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = true;
		GameObject.Find("zone_KP_pech").GetComponent<Collider2D>().enabled = false;
		CoreGame.SaveProfile.SaveXML("hog1", "SpriteOn", Application.loadedLevelName);
		CoreGame.SaveProfile.SaveXML("zone_KP_pech", Application.loadedLevelName);
		GameObject.Find(CoreGame.player.currSlot).GetComponent<PickInventory>().CleanInventory();
		CoreGame.SaveProfile.SaveXML("zone_HOG", "Collider", Application.loadedLevelName);
		CoreGame.SaveProfile.SaveAnimationState("hog", "hog_on", Application.loadedLevelName);
		GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = true;
		AnimatorEdit.OnClicked +=  Z1;
		StartCoroutine ( AnimatorEdit.FinishAnimation ( GameObject.Find("PechOpen").transform, "set_shit") );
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
		GameObject.Find("zone_HOG").GetComponent<Collider2D>().enabled = true;
		AnimatorEdit.StartAnimation( GameObject.Find("hog").transform, "hog_on" );
        // The KP closes here, after the clip, whereas Domkrat_lift closes it before its clip
        // starts.
        StartCoroutine (KP_action.currKP.KP_Close(GlobalConstant.currentOpenedKP, false));
		GameObject.Find("hog1").GetComponent<AudioSource>().Play();
		GameObject.Find("hog1").GetComponent<SpriteRenderer>().enabled = true;
	}

}
