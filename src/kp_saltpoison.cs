/*
 * When FirstApply fires, empties the slot, writes zone_KP_labtable's hint record under scene34,
 * saves zPick_probka's collider and kolba_main's state_black, then plays add_sol on solonka. Z1
 * follows with siren_black on kolba_main, and Z2 releases FullBlock and enables zPick_probka.
 */
using UnityEngine;

public class kp_saltpoison : Apply {

    private void F1()
    {
        GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled=true;
        this.gameObject.GetComponent<Collider2D>().enabled=false;
        CoreGame.SaveProfile.SaveXML(this.gameObject.name,Application.loadedLevelName);
        GameObject.Find(CoreGame.player.currSlot).GetComponent<PickInventory>().CleanInventory();
        // scene34 is named outright here, not taken from Application.loadedLevelName.
        CoreGame.SaveProfile.SaveHint("zone_KP_labtable",false,false,1,"scene34");
        CoreGame.SaveProfile.SaveXML("zPick_probka","Collider",Application.loadedLevelName);
        CoreGame.SaveProfile.SaveAnimationState("kolba_main","state_black",Application.loadedLevelName);
        AnimatorEdit.OnClicked+=Z1;
        StartCoroutine(AnimatorEdit.FinishAnimation(GameObject.Find("solonka").transform,"add_sol"));

	}

	protected override void Start()
	{
		base.Start();
		FirstApply+=F1;
	}

    private void Z1()
    {
        AnimatorEdit.OnClicked-=Z1;
        // Z2 is attached before siren_black starts, so the next OnClicked after this one finishes
        // the chain.
        AnimatorEdit.OnClicked+=Z2;
		StartCoroutine(AnimatorEdit.FinishAnimation(GameObject.Find("kolba_main").transform,"siren_black"));

    }

    private void Z2()
    {
        GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled=false;
        AnimatorEdit.OnClicked-=Z2;
        GameObject.Find("zPick_probka").GetComponent<Collider2D>().enabled=true;
    }
}
