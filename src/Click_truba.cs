/*
 * On a left click with an empty hand, starts the truba_free animation on lestnitca and saves the
 * resulting scene state. It then waits for AnimatorEdit.OnClicked before re-enabling i05_scope03's
 * collider. With an item in hand, the item goes back to its slot and a refusal text is shown.
 */
using UnityEngine;

public class Click_truba : MonoBehaviour {

    public string _noNeed;
    public string _noNeed_ID;

    void Start() 
    {
        _noNeed= CoreGame.WRX.GetStringByID(_noNeed_ID);
    }

    void OnMouseDown()
    {
        if (Input.GetMouseButtonDown(0))
        {
            if (CoreGame.player.itemInHand == string.Empty)
            {
                GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = true;
                // Z1 is subscribed before the animation starts so the click reported after it is
                // not missed, and Z1 unsubscribes itself, so it runs once.
                AnimatorEdit.OnClicked += Z1;
                GameObject.Find("zClick_truba").GetComponent<Collider2D>().enabled = false;
                // Each live change here is paired with a save keyed by object name and the loaded
                // scene name. The same holds for the lestnitca animation state and i05_scope03's
                // Collider entry.
                CoreGame.SaveProfile.SaveXML("zClick_truba", Application.loadedLevelName);
                CoreGame.SaveProfile.SaveAnimationState("lestnitca", "state_truba_freee", Application.loadedLevelName);
                CoreGame.SaveProfile.SaveXML("i05_scope03", "Collider", Application.loadedLevelName);

                StartCoroutine(AnimatorEdit.FinishAnimation(GameObject.Find("lestnitca").transform, "truba_free"));
            }
            else
            {
                StartCoroutine(GameObject.Find(CoreGame.player.currSlot).GetComponent<PickInventory>().GoHome());
                Camera.main.GetComponent<Message_script>()._messageContent = _noNeed;
            }
        }
    }
    /// <summary>
    /// Unlocks i05_scope03 only after the animation reports a click; its "Collider" entry was
    /// already saved at the click.
    /// </summary>
    void Z1()
    {
        GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = false;
        AnimatorEdit.OnClicked -= Z1;
        GameObject.Find("i05_scope03").GetComponent<Collider2D>().enabled = true;
    }
}
