/*
 * Handles two inventory uses through MultyApply's one and two events: one plays set_fiala on
 * fiala, and two plays set_retsept on recept using zApply_shema's collider. Each step saves its
 * progress, empties the inventory slot, plays an animation and lets its Z handler switch off its
 * own gate collider, Block2 for one and Block3 for two. The Block colliders double as completion
 * flags, so whichever step finishes second activates zApply_poisonextract's hint.
 */
using UnityEngine;

public class kp_fiala : MultyApply {

	private void F1()
	{
        GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled=true;
        this.gameObject.GetComponent<Collider2D>().enabled=false;
        CoreGame.SaveProfile.SaveXML(this.gameObject.name,Application.loadedLevelName);
        GameObject.Find("zApply_emptyfiala").GetComponent<HintInScene>().OnMouseDown();
        CoreGame.SaveProfile.SaveXML("zApply_emptyfiala",Application.loadedLevelName);
		// Block3 goes off only when F2's Z2 runs. If F2 finished earlier, Block3 is already off
		// and the hint is activated now. If F1 comes first, Block3 is still on, and F2 activates
		// the hint later through its Block2 check.
		if(!GameObject.Find("Block3").GetComponent<Collider2D>().enabled)
		{
			GameObject.Find("zApply_poisonextract").GetComponent<ComplexHint>().SetActive(true,true);
		}
		GameObject.Find(CoreGame.player.currSlot).GetComponent<PickInventory>().CleanInventory();
		CoreGame.SaveProfile.SaveXML("Block2","ColliderOff",Application.loadedLevelName);
		CoreGame.SaveProfile.SaveAnimationState("fiala","state_set_fiala",Application.loadedLevelName);
		AnimatorEdit.OnClicked+=Z1;
		StartCoroutine(AnimatorEdit.FinishAnimation(GameObject.Find("fiala").transform,"set_fiala"));
	}

    private void F2()
    {
        GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled=true;
        GameObject.Find("zApply_shema").GetComponent<Collider2D>().enabled=false;
        CoreGame.SaveProfile.SaveXML("zApply_shema",Application.loadedLevelName);
        GameObject.Find("zApply_shema").GetComponent<HintInScene>().OnMouseDown();
		// This mirrors the check in F1: Block2 is switched off only by Z1.
		if(!GameObject.Find("Block2").GetComponent<Collider2D>().enabled)
		{
			GameObject.Find("zApply_poisonextract").GetComponent<ComplexHint>().SetActive(true,true);
		}
		GameObject.Find(CoreGame.player.currSlot).GetComponent<PickInventory>().CleanInventory();
		CoreGame.SaveProfile.SaveXML("Block3","ColliderOff",Application.loadedLevelName);
        // zone_IE's collider record is saved now, while its live collider is enabled only when Z2
        // runs.
        CoreGame.SaveProfile.SaveXML("zone_IE","Collider",Application.loadedLevelName);
		CoreGame.SaveProfile.SaveAnimationState("recept","state_retsept",Application.loadedLevelName);
		AnimatorEdit.OnClicked+=Z2;
		StartCoroutine(AnimatorEdit.FinishAnimation(GameObject.Find("recept").transform,"set_retsept"));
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
        GameObject.Find("Block2").GetComponent<Collider2D>().enabled=false;
     }

    private void Z2()
    {
        GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled=false;
        AnimatorEdit.OnClicked-=Z2;
        GameObject.Find("Block3").GetComponent<Collider2D>().enabled=false;
        GameObject.Find("zone_IE").GetComponent<Collider2D>().enabled=true;
    }
}
