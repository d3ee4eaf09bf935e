using UnityEngine;

/// <summary>
/// Applying the extract sets the extractor in place and then unlocks zApply_muhberry.
/// </summary>
public class kp_poisonext : Apply {

    private void F1()
    {
        GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled=true;
        this.gameObject.GetComponent<Collider2D>().enabled=false;
        CoreGame.SaveProfile.SaveXML(this.gameObject.name,Application.loadedLevelName);
        GameObject.Find(CoreGame.player.currSlot).GetComponent<PickInventory>().CleanInventory();
        // Saved as enabled before the animation, so the next step survives a reload during play.
        CoreGame.SaveProfile.SaveXML("zApply_muhberry","Collider",Application.loadedLevelName);
        CoreGame.SaveProfile.SaveAnimationState("jadovujimalka_1","state_na_meste",Application.loadedLevelName);
        AnimatorEdit.OnClicked+=Z1;
        StartCoroutine(AnimatorEdit.FinishAnimation(GameObject.Find("jadovujimalka_1").transform,"start"));
	}

	protected override void Start()
	{
		base.Start();
		FirstApply+=F1;
	}

    /// <summary>
    /// Runs once when start ends; it unblocks input and enables zApply_muhberry.
    /// </summary>
    private void Z1()
    {
        GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled=false;
        AnimatorEdit.OnClicked-=Z1;
        GameObject.Find("zApply_muhberry").GetComponent<Collider2D>().enabled=true;
  }
}
