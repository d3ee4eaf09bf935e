/*
 * When FirstApply fires, empties the inventory slot and saves this object, zPick_extract's
 * collider record and jadovujimalka_1's state_yagoda1, then plays add_yagoda_1; Z1 then releases
 * FullBlock and enables zPick_extract.
 */
using UnityEngine;

public class kp_muhberry : Apply {

    private void F1()
    {
        GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled=true;
        this.gameObject.GetComponent<Collider2D>().enabled=false;
        CoreGame.SaveProfile.SaveXML(this.gameObject.name,Application.loadedLevelName);
        GameObject.Find(CoreGame.player.currSlot).GetComponent<PickInventory>().CleanInventory();
        CoreGame.SaveProfile.SaveXML("zPick_extract","Collider",Application.loadedLevelName);
        CoreGame.SaveProfile.SaveAnimationState("jadovujimalka_1","state_yagoda1",Application.loadedLevelName);
        // Z1 is attached before the coroutine starts and detaches itself when run, so each F1 call
        // yields one unlock.
        AnimatorEdit.OnClicked+=Z1;
        StartCoroutine(AnimatorEdit.FinishAnimation(GameObject.Find("jadovujimalka_1").transform,"add_yagoda_1"));

	}

	protected override void Start()
	{
		base.Start();
		FirstApply+=F1;
	}

    private void Z1()
    {
        GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled=false;
        AnimatorEdit.OnClicked-=Z1;
        GameObject.Find("zPick_extract").GetComponent<Collider2D>().enabled=true;
    }
}
