/*
 * On a left click with an empty hand, saves this object and zApply_fenixpoison's collider record,
 * sets probka's saved state to state_close and plays set_probka; Z1 then releases FullBlock and
 * enables zApply_fenixpoison.
 */
using UnityEngine;

public class kp_clickprob : MonoBehaviour {

    void OnMouseDown()
    {
        if (Input.GetMouseButtonDown(0))
            if (CoreGame.player.itemInHand == string.Empty)
            {
                GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = true;
                // Turning this collider off at once stops a second click from restarting the
                // sequence and subscribing Z1 twice.
                this.GetComponent<Collider2D>().enabled = false;
                CoreGame.SaveProfile.SaveXML(this.gameObject.name, Application.loadedLevelName);
				CoreGame.SaveProfile.SaveXML("zApply_fenixpoison", "Collider", Application.loadedLevelName);
				CoreGame.SaveProfile.SaveAnimationState("probka","state_close",Application.loadedLevelName);
				AnimatorEdit.OnClicked+=Z1;
				StartCoroutine(AnimatorEdit.FinishAnimation(GameObject.Find("probka").transform,"set_probka"));
            }
    }

    private void Z1()
    {
        GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled=false;
        AnimatorEdit.OnClicked-=Z1;
        GameObject.Find("zApply_fenixpoison").GetComponent<Collider2D>().enabled=true;
    }
}
