/*
 * Handles using the magnet item. An empty hand shows a prompt, and a wrong item goes back to its
 * slot with a refusal text. ico_magnit starts a two-step chain: add_magnette on magnit ends in Z1,
 * which closes the opened KP and plays luk_up on recovery. That animation ends in Z2, which turns
 * FullBlock off, enables zone_HOG and starts hog_on.
 */
using UnityEngine;

public class Magnit_apply : MonoBehaviour {

    public string _askMagnit;
    public string _askMagnit_ID; //Eto vibor ID v WRX

    public string _notMagnit; // takaye zhe operaciy
    public string _notMagnit_ID;
    public string _itemName = "ico_magnit";

    void Start()
    {
        // Both texts are resolved once from their IDs, so changing an ID after Start has no
        // effect.
        _askMagnit = CoreGame.WRX.GetStringByID(_askMagnit_ID);
        _notMagnit = CoreGame.WRX.GetStringByID(_notMagnit_ID);
    }

    void OnMouseDown()
    {
        if (Input.GetMouseButtonDown(0))
        {

            if (CoreGame.player.itemInHand == string.Empty)
            {
                Camera.main.GetComponent<Message_script>()._messageContent = _askMagnit;
            }
            else
            {
                if (CoreGame.player.itemInHand == _itemName)
                {
                    GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = true;
                    GameObject.Find("zApply_magnit").GetComponent<Collider2D>().enabled = false;
                    // Z1 is subscribed before the animation starts, and Z1 swaps itself for Z2.
                    // Each OnClicked step is therefore handled once and in order.
                    AnimatorEdit.OnClicked += Z1;

                    GameObject.Find(CoreGame.player.currSlot).GetComponent<PickInventory>().CleanInventory();
                    StartCoroutine(AnimatorEdit.FinishAnimation(GameObject.Find("magnit").transform, "add_magnette"));

                    // The end states are saved at click time, before the animations finish. The
                    // profile already records recovery_luk_up, hog_on, the disabled zone_KP_magnit
                    // and zone_HOG's collider.
                    CoreGame.SaveProfile.SaveAnimationState("recovery", "recovery_luk_up", Application.loadedLevelName);
                    CoreGame.SaveProfile.SaveAnimationState("hog", "hog_on", Application.loadedLevelName);
                    CoreGame.SaveProfile.SaveXML("zone_KP_magnit", Application.loadedLevelName);
                    GameObject.Find("zone_KP_magnit").GetComponent<Collider2D>().enabled = false;
                    CoreGame.SaveProfile.SaveXML("zone_HOG", "Collider", Application.loadedLevelName);
                }
                else
                {
                    StartCoroutine(GameObject.Find(CoreGame.player.currSlot).GetComponent<PickInventory>().GoHome());
                    Camera.main.GetComponent<Message_script>()._messageContent = _notMagnit;
                }
            }
        }
    }

    private void Z1()
    {
        AnimatorEdit.OnClicked -= Z1;
        StartCoroutine(KP_action.currKP.KP_Close(GlobalConstant.currentOpenedKP, false));
        AnimatorEdit.OnClicked += Z2;
        StartCoroutine(AnimatorEdit.FinishAnimation(GameObject.Find("recovery").transform, "luk_up"));
    }
    private void Z2()
    {
        GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = false;
        AnimatorEdit.OnClicked -= Z2;
        GameObject.Find("zone_HOG").GetComponent<Collider2D>().enabled = true;
        AnimatorEdit.StartAnimation(GameObject.Find("hog").transform, "hog_on");
    }
}
