/*
 * Uses an item on this zone to break the glass. F1 blocks clicks with FullBlock, turns this zone
 * off, saves it as used and empties the held slot. It then saves and plays the shit_break
 * animation and saves the axe as highlighted. Z1 is added to the static AnimatorEdit.OnClicked
 * before the animation starts. When raised, it lifts the block, turns on the axe's live collider
 * and removes itself, so it runs once.
 */
using UnityEngine;

public class Apply_molot35:Apply 
{
	protected override void Start()
	{
		base.Start();
		this.FirstApply += this.F1;
	}
	void F1()
	{
		GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled=true;
		gameObject.GetComponent<Collider2D>().enabled=false;
		CoreGame.SaveProfile.SaveXML(gameObject.name,Application.loadedLevelName);
		GameObject.Find(CoreGame.player.currSlot).GetComponent<PickInventory>().CleanInventory();
		//сохраняем, что моё состояние - использовали
		CoreGame.SaveProfile.SaveAnimationState("Crashglass", "state_shit_break",Application.loadedLevelName);
		//разлом стекла
		AnimatorEdit.OnClicked+=Z1;
		StartCoroutine(AnimatorEdit.FinishAnimation(GameObject.Find("Crashglass").transform, "shit_break"));

		CoreGame.SaveProfile.SaveXML("i35_axe","Collider",Application.loadedLevelName);//подсвечиваем топор
	}
	void Z1()
	{
		GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled=false;
		AnimatorEdit.OnClicked-=Z1;
		//включить обратно топор
		GameObject.Find("i35_axe").GetComponent<Collider2D>().enabled=true;
	}
}
