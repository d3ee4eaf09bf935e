/*
 * When FirstApply fires, sends the held item back through GoHome, saves the end states of
 * kolba_main and sve4a, and plays fenax_fire on fenix with a sound clip. It then chains two
 * OnClicked handlers: Z1 plays black_red on kolba_main and starts sve4a's animation, and Z2
 * releases FullBlock and enables i34_deadlypoison.
 */
using UnityEngine;

public class kp_fenixpoison:Apply
{
    private void F1()
    {
        GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled=true;
        this.gameObject.GetComponent<Collider2D>().enabled=false;
        CoreGame.SaveProfile.SaveXML(this.gameObject.name,Application.loadedLevelName);
        StartCoroutine(GameObject.Find(CoreGame.player.currSlot).GetComponent<PickInventory>().GoHome());
        CoreGame.SaveProfile.SaveXML("i34_deadlypoison","Collider",Application.loadedLevelName);
        // Both states are written before any animation plays, so the profile is updated even while
        // the chain is still running.
        CoreGame.SaveProfile.SaveAnimationState("kolba_main","state_red",Application.loadedLevelName);
        CoreGame.SaveProfile.SaveAnimationState("sve4a","svecha_posle_fenixa",Application.loadedLevelName);
        AnimatorEdit.OnClicked+=Z1;
        StartCoroutine(AnimatorEdit.FinishAnimation(GameObject.Find("fenix").transform,"fenax_fire"));
        GameObject.Find("Fenix_34lab").GetComponent<PlayClip>().Play();
	}

	protected override void Start()
	{
		base.Start();
		FirstApply+=F1;
	}

    private void Z1()
    {
        // Swapping Z1 for Z2 before the next animation starts means the following OnClicked
        // reaches Z2, not Z1.
        AnimatorEdit.OnClicked-=Z1;
        AnimatorEdit.OnClicked+=Z2;
		StartCoroutine(AnimatorEdit.FinishAnimation(GameObject.Find("kolba_main").transform,"black_red"));
		AnimatorEdit.StartAnimation(GameObject.Find("sve4a").transform,"svecha_posle_fenixa");
    }

	private void Z2()
    {
        GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled=false;
        AnimatorEdit.OnClicked-=Z2;
        GameObject.Find("i34_deadlypoison").GetComponent<Collider2D>().enabled=true;
    }
}
