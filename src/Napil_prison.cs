/*
 * Uses the file on the grate. F1 blocks clicks, turns this zone off, saves it as used and empties
 * the held slot. It saves the window sprite as on and the grate's open state, plays cut_resotku
 * and saves zApply_halberd as a collider. When AnimatorEdit.OnClicked is raised, Z1 lifts the
 * block and turns on the halberd zone and window sprite in the live scene, which Halberd_prison
 * then uses.
 */
using UnityEngine;

public class Napil_prison : Apply 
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
		CoreGame.SaveProfile.SaveXML("okoshko","SpriteOn",Application.loadedLevelName);
		//открываем видимость окошка
		AnimatorEdit.OnClicked+=Z1;
		// The grate's end state is saved before its animation is started.
		CoreGame.SaveProfile.SaveAnimationState("Resotka", "state_open_resotka",Application.loadedLevelName);
		StartCoroutine(AnimatorEdit.FinishAnimation(GameObject.Find("Resotka").transform, "cut_resotku"));
		//включаем разрезалку решетки
		CoreGame.SaveProfile.SaveXML("zApply_halberd","Collider",Application.loadedLevelName);
	}
	void Z1()
	{
		GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled=false;
		AnimatorEdit.OnClicked-=Z1;
		GameObject.Find("zApply_halberd").GetComponent<Collider2D>().enabled=true;
		GameObject.Find("okoshko").GetComponent<SpriteRenderer>().enabled=true;
	}
}
