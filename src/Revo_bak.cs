/*
 * Uses an item on this zone to set off the explosion. F1 blocks clicks, turns this zone off, saves
 * it as used and empties the held slot. It then saves Red's post-explosion state and plays
 * red_explosion. It saves four KP zones as colliders and zone_ask_mist1 with the plain call used
 * for spent zones. Z1 makes the same five changes to the live colliders once
 * AnimatorEdit.OnClicked is raised.
 */
using UnityEngine;

public class Revo_bak : Apply 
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
		CoreGame.SaveProfile.SaveXML(gameObject.name,Application.loadedLevelName);
		GameObject.Find(CoreGame.player.currSlot).GetComponent<PickInventory>().CleanInventory();
		//сохраняем, что моё состояние - использовали
		CoreGame.SaveProfile.SaveAnimationState("Red", "stet_posle_vriva",Application.loadedLevelName);
		//возникает взрыв
		AnimatorEdit.OnClicked+=Z1;
		StartCoroutine(AnimatorEdit.FinishAnimation(GameObject.Find("Red").transform, "red_explosion"));
		//включаем клики на остальные траблы
		CoreGame.SaveProfile.SaveXML("zone_KP_red","Collider",Application.loadedLevelName);
		CoreGame.SaveProfile.SaveXML("zone_KP_truby","Collider",Application.loadedLevelName);
		CoreGame.SaveProfile.SaveXML("zone_KP_pogar","Collider",Application.loadedLevelName);
		CoreGame.SaveProfile.SaveXML("zone_KP_avar","Collider",Application.loadedLevelName);
		// Saved with no mode argument, the same form used above for this zone after its use; Z1
		// turns its live collider off to match.
		CoreGame.SaveProfile.SaveXML("zone_ask_mist1",Application.loadedLevelName);
	}
	void Z1()
	{
		GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled=false;
		AnimatorEdit.OnClicked-=Z1;
		// Until Z1 runs, the live KP zones keep their earlier colliders, so they open only after
		// the event fires.
		GameObject.Find("zone_KP_red").GetComponent<Collider2D>().enabled=true;
		GameObject.Find("zone_KP_truby").GetComponent<Collider2D>().enabled=true;
		GameObject.Find("zone_KP_pogar").GetComponent<Collider2D>().enabled=true;
		GameObject.Find("zone_KP_avar").GetComponent<Collider2D>().enabled=true;
		GameObject.Find("zone_ask_mist1").GetComponent<Collider2D>().enabled=false;
	}
}
