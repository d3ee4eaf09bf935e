/*
 * Click handler for a cabinet. With nothing in hand, it enables the drag and scarf-apply colliders
 * at once, saves the states of several scene objects and plays StatePlay on ClipPap. When
 * OnClicked is raised, Z1 unblocks input, shows three sprites and deactivates the scarf. With an
 * item in hand, the item returns to its slot and a localised message is shown instead.
 */
using UnityEngine;

public class Shkaf_36_click : MonoBehaviour {
    public GameObject ClipPap;
    public string StatePlay;
    /// <summary>
    /// StateEnd is the animation state saved as ClipPap's final state, while StatePlay is the
    /// animation actually played.
    /// </summary>
    public string StateEnd;
    public string _noNeed;
    public string _noNeed_ID;
	// Use this for initialization
	void Start () {
        // The message text is resolved from its ID once, in Start.
        _noNeed = CoreGame.WRX.GetStringByID(_noNeed_ID);
	}

	void OnMouseDown ()
    {
        if (Input.GetMouseButtonDown(0))
        {
            if (CoreGame.player.itemInHand == string.Empty)
            {
                GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = true;
                AnimatorEdit.OnClicked += Z1;
                GetComponent<Collider2D>().enabled = false;
                // These colliders become clickable immediately, not when the animation ends.
                GameObject.Find("drag_shkaf").GetComponent<Collider2D>().enabled = true;
                CoreGame.SaveProfile.SaveXML("drag_shkaf", "Collider", Application.loadedLevelName);
                GameObject.Find("zApply_sharf").GetComponent<Collider2D>().enabled = true;
                CoreGame.SaveProfile.SaveXML("zApply_sharf", "Collider", Application.loadedLevelName);
                CoreGame.SaveProfile.SaveXML("drag_shkaf", "SpriteOn", Application.loadedLevelName);
                CoreGame.SaveProfile.SaveXML("sharf", "EnabledOff", Application.loadedLevelName);
                CoreGame.SaveProfile.SaveXML("shkafchik", "SpriteOn", Application.loadedLevelName);
                CoreGame.SaveProfile.SaveXML("zerkalo", "SpriteOn", Application.loadedLevelName);
                CoreGame.SaveProfile.SaveXML(gameObject.name, Application.loadedLevelName);
                // Saving the end state lets a reload show ClipPap already finished.
                CoreGame.SaveProfile.SaveAnimationState(ClipPap.name, StateEnd, Application.loadedLevelName);
                StartCoroutine(AnimatorEdit.FinishAnimation(ClipPap.transform, StatePlay));
            }
            else
            {
                StartCoroutine(GameObject.Find(CoreGame.player.currSlot).GetComponent<PickInventory>().GoHome());
                // The held item goes home and the message is shown together. No profile state
                // changes in this branch.
                Camera.main.GetComponent<Message_script>()._messageContent = _noNeed;
            }
        }
    }
    void Z1()
    {
        GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = false;
        AnimatorEdit.OnClicked -= Z1;
        GameObject.Find("drag_shkaf").GetComponent<SpriteRenderer>().enabled = true;
        // Once deactivated, sharf can no longer be found by GameObject.Find, which only returns
        // active objects.
        GameObject.Find("sharf").SetActive(false);
        GameObject.Find("shkafchik").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("zerkalo").GetComponent<SpriteRenderer>().enabled = true;
    }
}
