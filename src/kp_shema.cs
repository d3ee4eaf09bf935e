/*
 * Mirrors kp_fiala with MultyApply's events swapped: one here plays set_retsept on recept using
 * this object's collider, and two plays set_fiala on fiala using zApply_BIGfiala's collider. Each
 * step saves its progress, empties the slot and lets its Z handler release FullBlock and switch
 * off its Block collider, Block3 for one and Block2 for two. Z1 also enables zone_IE.
 */
using UnityEngine;

public class kp_shema : MultyApply {

	private void F1()
	{
        GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled=true;
        this.gameObject.GetComponent<Collider2D>().enabled=false;
        CoreGame.SaveProfile.SaveXML(this.gameObject.name,Application.loadedLevelName);

		// Block2 goes off only when Z2 runs, so this activates zApply_poisonextract's hint only if
		// the fiala step has already finished; otherwise F2 activates it later through its Block3
		// check.
		if(!GameObject.Find("Block2").GetComponent<Collider2D>().enabled)
		{
			GameObject.Find("zApply_poisonextract").GetComponent<ComplexHint>().SetActive(true,true);
		}
		GameObject.Find(CoreGame.player.currSlot).GetComponent<PickInventory>().CleanInventory();
		CoreGame.SaveProfile.SaveXML("Block3","ColliderOff",Application.loadedLevelName);
        // zone_IE's collider record is saved now, while Z1 enables the live collider when it runs.
        CoreGame.SaveProfile.SaveXML("zone_IE","Collider",Application.loadedLevelName);
		CoreGame.SaveProfile.SaveAnimationState("recept","state_retsept",Application.loadedLevelName);
		AnimatorEdit.OnClicked+=Z1;
		StartCoroutine(AnimatorEdit.FinishAnimation(GameObject.Find("recept").transform,"set_retsept"));
	}

    private void F2()
    {
        GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled=true;
        GameObject.Find("zApply_BIGfiala").GetComponent<Collider2D>().enabled=false;
        CoreGame.SaveProfile.SaveXML("zApply_BIGfiala",Application.loadedLevelName);
        // This invokes zApply_emptyfiala's OnMouseDown directly rather than waiting for a click on
        // it.
        GameObject.Find("zApply_emptyfiala").GetComponent<HintInScene>().OnMouseDown();
        CoreGame.SaveProfile.SaveXML("zApply_emptyfiala",Application.loadedLevelName);
		if(!GameObject.Find("Block3").GetComponent<Collider2D>().enabled)
		{
			GameObject.Find("zApply_poisonextract").GetComponent<ComplexHint>().SetActive(true,true);
		}
		GameObject.Find(CoreGame.player.currSlot).GetComponent<PickInventory>().CleanInventory();
		CoreGame.SaveProfile.SaveXML("Block2","ColliderOff",Application.loadedLevelName);
		CoreGame.SaveProfile.SaveAnimationState("fiala","state_set_fiala",Application.loadedLevelName);
		AnimatorEdit.OnClicked+=Z2;
		StartCoroutine(AnimatorEdit.FinishAnimation(GameObject.Find("fiala").transform,"set_fiala"));
	}

	protected override void Start ()
	{
		base.Start ();
		one+=F1;
		two+=F2;
    }

    private void Z1()
    {
        GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled=false;
        AnimatorEdit.OnClicked-=Z1;
        GameObject.Find("Block3").GetComponent<Collider2D>().enabled=false;
        GameObject.Find("zone_IE").GetComponent<Collider2D>().enabled=true;
     }

    private void Z2()
    {
        GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled=false;
        AnimatorEdit.OnClicked-=Z2;
        GameObject.Find("Block2").GetComponent<Collider2D>().enabled=false;
    }
}
