/*
 * Extends Apply and adds F1 to its FirstApply event in Start, after base.Start has run. F1
 * consumes the held item, disables this object's collider, saves fenix0's ruchka_na_meste state
 * and a02_clickhandle's collider, and plays set_handle. Z1, on the next OnClicked, releases
 * FullBlock and enables a02_clickhandle to match that save.
 */
using UnityEngine;

public class zHandle_place : Apply {
	private void F1()
	{
		GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled=true;
		gameObject.GetComponent<Collider2D>().enabled=false;
		CoreGame.SaveProfile.SaveXML(gameObject.name,Application.loadedLevelName);
		GameObject.Find(CoreGame.player.currSlot).GetComponent<PickInventory>().CleanInventory();
		CoreGame.SaveProfile.SaveAnimationState("fenix0","ruchka_na_meste",Application.loadedLevelName);
		CoreGame.SaveProfile.SaveXML("a02_clickhandle","Collider",Application.loadedLevelName);
		AnimatorEdit.OnClicked+=Z1;
		StartCoroutine(AnimatorEdit.FinishAnimation(GameObject.Find("fenix0").transform,"set_handle"));
	}
	protected override void Start ()
	{
		base.Start ();
		FirstApply += F1; 
	}
	private void Z1()
	{
		GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled=false;
		AnimatorEdit.OnClicked-=Z1;
		GameObject.Find("a02_clickhandle").GetComponent<Collider2D>().enabled=true;
	}
	
}
