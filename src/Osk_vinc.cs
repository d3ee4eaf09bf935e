/*
 * Cuts Vincent's ropes. F1 blocks clicks, turns this zone off, saves it as used and empties the
 * held slot. It saves the rope sprite off and Oskvinsent's ropeless state, plays cut_the_ropes and
 * saves zClick_grabvinc as a collider. When AnimatorEdit.OnClicked is raised, Z1 lifts the block,
 * enables the grab zone and deactivates the rope object, then removes itself.
 */
using UnityEngine;

public class Osk_vinc:Apply 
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
		
		CoreGame.SaveProfile.SaveXML("state_vins_verevka","EnabledOff",Application.loadedLevelName);
		//сразу выключаем спрайты верёвоки с винсом
		
		CoreGame.SaveProfile.SaveAnimationState("Oskvinsent","state_bez_verevok",Application.loadedLevelName);
		AnimatorEdit.OnClicked+=Z1;
		StartCoroutine(AnimatorEdit.FinishAnimation(GameObject.Find("Oskvinsent").transform, "cut_the_ropes"));
		CoreGame.SaveProfile.SaveXML("zClick_grabvinc","Collider", Application.loadedLevelName);//подсвечиваем хват
	}
	void Z1()
	{
		GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled=false;
		AnimatorEdit.OnClicked-=Z1;
		GameObject.Find("zClick_grabvinc").GetComponent<Collider2D>().enabled=true;
		// Done last, because GameObject.Find no longer finds the object once it is inactive.
		GameObject.Find("state_vins_verevka").SetActive(false);
	}
}
