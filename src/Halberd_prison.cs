/*
 * Uses the halberd on the grate. F1 blocks clicks, turns this zone off, saves it as used and
 * empties the held slot. It then adds ico_forcestone to the saved inventory and plays vzyat_kamen.
 * When AnimatorEdit.OnClicked is raised, Z1 lifts the block, hides the stone sprite and calls
 * PickItem then LastPick on i36_forcestone to put it in the hand.
 */
using UnityEngine;

public class Halberd_prison : Apply 
{
	protected override void Start()
	{
		base.Start();
		this.FirstApply += this.F1;
	}
	void F1()
	{
		GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled=true;
		gameObject.GetComponent<Collider2D>().enabled=false;;//отключаем зону аппликации
		CoreGame.SaveProfile.SaveXML(gameObject.name,Application.loadedLevelName);
		GameObject.Find(CoreGame.player.currSlot).GetComponent<PickInventory>().CleanInventory();
		//сохраняем, что моё состояние - использовали
		CoreGame.SaveProfile.SaveInventory("ico_forcestone",1,1);
		//добавляем камень
		AnimatorEdit.OnClicked+=Z1;
		StartCoroutine(AnimatorEdit.FinishAnimation(GameObject.Find("Resotka").transform, "vzyat_kamen"));
	}
	void Z1()
	{
		GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled=false;
		AnimatorEdit.OnClicked-=Z1;
		GameObject.Find("kamen").SetActive(false);
		GameObject.Find("i36_forcestone").GetComponent<PickItem>().OnMouseDown();
		GameObject.Find("i36_forcestone").GetComponent<LastPick>().OnMouseDown();
	}
}
