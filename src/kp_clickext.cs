/*
 * Handles a left click made with an empty hand: it saves this object's state, records
 * zApply_poison1's collider and jadovujimalka_1's end animation state, then plays add_yagoda; Z1,
 * attached to AnimatorEdit.OnClicked, releases FullBlock and enables zApply_poison1.
 */
using UnityEngine;

public class kp_clickext : MonoBehaviour {

	void OnMouseDown()
    {
        // Clicks made while holding any item fall through both checks and change nothing.
        if (Input.GetMouseButtonDown(0))
            if (CoreGame.player.itemInHand == string.Empty)
            {
                GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = true;
                GetComponent<Collider2D>().enabled = false;
                CoreGame.SaveProfile.SaveXML(this.gameObject.name, Application.loadedLevelName);
                CoreGame.SaveProfile.SaveXML("zApply_poison1", "Collider", Application.loadedLevelName);
                CoreGame.SaveProfile.SaveAnimationState("jadovujimalka_1", "state_vizjimalka_othigralasya", Application.loadedLevelName);
                AnimatorEdit.OnClicked+=Z1;
                StartCoroutine(AnimatorEdit.FinishAnimation(GameObject.Find("jadovujimalka_1").transform, "add_yagoda"));
            }
	}

    private void Z1()
    {
		GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled=false;
        // Z1 detaches itself so a later OnClicked does not run it again.
        AnimatorEdit.OnClicked-=Z1;
        GameObject.Find("zApply_poison1").GetComponent<Collider2D>().enabled=true;
    }
}
