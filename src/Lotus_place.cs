/*
 * Places the item on this spot through F1, which is hooked to FirstApply in Start. F1 disables
 * this collider and saves several states: wkatylka_open as shown, wkatylka_close as hidden, this
 * object's entry, the goldbar1 collider and the LotPlace animation state. It then clears the used
 * slot and plays set_flor. Z1 runs on AnimatorEdit.OnClicked and applies the same sprite swap and
 * collider change live once the screen block is lifted.
 */
using UnityEngine;

public class Lotus_place : Apply {
	

	void F1()
	{
		GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = true;
		GetComponent<Collider2D>().enabled = false;
		CoreGame.SaveProfile.SaveXML("wkatylka_open","SpriteOn",Application.loadedLevelName);
		CoreGame.SaveProfile.SaveXML("wkatylka_close","SpriteOff",Application.loadedLevelName);
		CoreGame.SaveProfile.SaveXML(name,Application.loadedLevelName);
		GameObject.Find(CoreGame.player.currSlot).GetComponent<PickInventory>().CleanInventory();
		CoreGame.SaveProfile.SaveXML("i26_goldbar1","Collider",Application.loadedLevelName);
		CoreGame.SaveProfile.SaveAnimationState("LotPlace","state_open",Application.loadedLevelName);
		AnimatorEdit.OnClicked+=new AnimatorEdit.Click(Z1);
		StartCoroutine(AnimatorEdit.FinishAnimation(GameObject.Find("LotPlace").transform,"set_flor"));



	}


	protected override void Start () {
		base.Start ();
		FirstApply+=new Action(F1);
	}

	void Z1()
	{
		GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = false;
		AnimatorEdit.OnClicked-=new AnimatorEdit.Click(Z1);
		GameObject.Find("i26_goldbar1").GetComponent<Collider2D>().enabled = true;
		GameObject.Find("wkatylka_close").GetComponent<SpriteRenderer>().enabled = false;
		GameObject.Find("wkatylka_open").GetComponent<SpriteRenderer>().enabled = true;
	}
}
