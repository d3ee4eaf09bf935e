/*
 * Uses the axe on the lock. F1 blocks clicks, turns this zone off and empties the held slot. It
 * saves and plays the door's break animation, closes and saves zone_KP_avar, and opens scene38 on
 * the global map. Each change is also written to the save profile. When AnimatorEdit.OnClicked is
 * raised, Z1 lifts the block, closes the current close-up through KP_action.currKP, enables
 * zone_38 and shows the broken-lock sprite, then removes itself.
 */
using UnityEngine;

public class Axe_avar:Apply 
{
	protected override void Start()
	{
		base.Start();
		this.FirstApply += this.F1;
	}
	void F1()
	{
		GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled=true;
		gameObject.GetComponent<Collider2D>().enabled=false;//отключаем зону аппликации
		CoreGame.SaveProfile.SaveXML("state_dura","SpriteOn", Application.loadedLevelName);
		GameObject.Find(CoreGame.player.currSlot).GetComponent<PickInventory>().CleanInventory();
		//сохраняем, что моё состояние - использовали
		CoreGame.SaveProfile.SaveAnimationState("Axedoor", "state_break",Application.loadedLevelName);
		//происходит разлом замка
		AnimatorEdit.OnClicked+=Z1;
		StartCoroutine(AnimatorEdit.FinishAnimation(GameObject.Find("Axedoor").transform, "break"));

		GameObject.Find("zone_KP_avar").GetComponent<Collider2D>().enabled=false;
		CoreGame.SaveProfile.SaveXML("zone_KP_avar",Application.loadedLevelName);


		CoreGame.SaveProfile.SaveXML("zone_38","Collider",Application.loadedLevelName);
		// The map state is set on the live GlobalMap location, apart from the scene save calls
		// above.
		GlobalMap.GM.GetLocations("scene38").CurState=Location.StateLocation.openActivate;
	}

	void Z1()
	{
		GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled=false;//убираем блок кликов
		AnimatorEdit.OnClicked-=Z1;
		// Uses GlobalConstant.currentOpenedKP, so the close-up must still be open when the event
		// fires.
		StartCoroutine(KP_action.currKP.KP_Close(GlobalConstant.currentOpenedKP,false));
		GameObject.Find("zone_38").GetComponent<Collider2D>().enabled=true;
		GameObject.Find("state_dura").GetComponent<SpriteRenderer>().enabled=true;
	}
}
