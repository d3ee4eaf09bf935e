/*
 * Uses the keyring on the cage. F1 blocks clicks, turns zApply_keyring off by name and saves
 * zone_MI on and zone_KP_red off. It then empties the held slot and plays red_open. When
 * AnimatorEdit.OnClicked is raised, Z1 lifts the block, saves zone_MI_second and opens the
 * password input, then removes itself.
 */
using UnityEngine;

public class Keys_cage : Apply 
{
	protected override void Start()
	{
		base.Start();
		this.FirstApply += this.F1;
	}
	void F1()
	{
		GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled=true;
		GameObject.Find("zApply_keyring").GetComponent<Collider2D>().enabled=false;//отключаем зону аппликации
		CoreGame.SaveProfile.SaveXML("zone_MI","Collider",Application.loadedLevelName);
		//включаем зону с мистиком

		CoreGame.SaveProfile.SaveXML("zone_KP_red","ColliderOff",Application.loadedLevelName);
		GameObject.Find(CoreGame.player.currSlot).GetComponent<PickInventory>().CleanInventory();
		//сохраняем, что моё состояние - использовали
		AnimatorEdit.OnClicked+=Z1;
		StartCoroutine(AnimatorEdit.FinishAnimation(GameObject.Find("red_v_kletke").transform, "red_open"));
	}
	void Z1()
	{
		GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled=false;
		AnimatorEdit.OnClicked-=Z1;
		// GetComponentInChildren also checks zone_MI_second itself before its children.
		InputGame input=GameObject.Find("zone_MI_second").GetComponentInChildren<InputGame>();
		CoreGame.SaveProfile.SaveXML("zone_MI_second",Application.loadedLevelName);
		input.OnMouseDown();//вызов пароля после открытия злоба
	}
}
