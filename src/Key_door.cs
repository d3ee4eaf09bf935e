/*
 * On the first apply, this blocks input, sets the basement location in GlobalMap to openActivate,
 * uses up the held item and plays opendoor on doorkey. It saves the door and basement-zone states
 * ahead of time. The callback plays both sounds, closes the current KP, swaps zone_KP_door for
 * zone_basement and shows the a06_podval_door sprite.
 */
using UnityEngine;
using static CoreGame;

public class Key_door : Apply
{
	void OnFirstApply()
	{
		GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = true;
		gameObject.GetComponent<Collider2D>().enabled = false;
		SaveProfile.SaveXML(gameObject.name,Application.loadedLevelName);
		// The location is found through the LocationScene field of zone_basement's
		// HintChangeScene, so that field decides which location is opened.
		GlobalMap.GM.GetLocations(GameObject.Find("zone_basement").GetComponent<HintChangeScene>().LocationScene).CurState = Location.StateLocation.openActivate;
		GameObject.Find(player.currSlot).GetComponent<PickInventory>().CleanInventory();
		AnimatorEdit.OnClicked += OnAnimationFinished;
		StartCoroutine(AnimatorEdit.FinishAnimation(GameObject.Find("doorkey").transform,"opendoor"));
		SaveProfile.SaveXML("zKP_door",Application.loadedLevelName);
		SaveProfile.SaveXML("zone_KP_door",Application.loadedLevelName);
		SaveProfile.SaveXML("zone_basement","Collider",Application.loadedLevelName);
		SaveProfile.SaveXML("a06_podval_door","SpriteOn",Application.loadedLevelName);
	}

	protected override void Start()
	{
		base.Start();
		FirstApply += OnFirstApply;
	}

	private void OnAnimationFinished()
	{
		GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = false;
		AnimatorEdit.OnClicked -= OnAnimationFinished;
		gameObject.GetComponent<AudioSource>().Play();
		// KP_Close is started as a coroutine. The KP it closes comes from
		// GlobalConstant.currentOpenedKP.
		StartCoroutine(KP_action.currKP.KP_Close(GlobalConstant.currentOpenedKP,false));
		GameObject.Find("a06_podval_door").GetComponent<AudioSource>().Play();
		GameObject.Find("zone_KP_door").GetComponent<Collider2D>().enabled = false;
		GameObject.Find("zone_basement").GetComponent<Collider2D>().enabled = true;
		GameObject.Find("a06_podval_door").GetComponent<SpriteRenderer>().enabled = true;
	} 
}
