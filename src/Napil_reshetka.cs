/*
 * Handles using ico_napil on the grate. An empty hand shows a prompt, and a wrong item returns to
 * its slot with a refusal text. The right item is consumed and starts zapil on reshotka. The
 * outcome is saved at once: a05_grates_cut shown, zApply_reshetka off, reshotka in state_otpil and
 * zClick_needvinc05 clickable. The live objects change only in Z1, when AnimatorEdit.OnClicked
 * fires after the animation.
 */
using UnityEngine;

/// <summary>
/// Napil scrabs the grill .
/// </summary>
public class Napil_reshetka : MonoBehaviour {

    public string _askNapil; 
    public string _askNapil_ID;

    public string _notNapil;
    public string _notNapil_ID;    
    public string _itemName =  "ico_napil";
    void Start()
    {
        _askNapil = CoreGame.WRX.GetStringByID(_askNapil_ID);
        _notNapil = CoreGame.WRX.GetStringByID(_notNapil_ID);
    }

    void OnMouseDown()
    {
        if (Input.GetMouseButtonDown(0))
        {
            if (CoreGame.player.itemInHand == string.Empty)
            {
                Camera.main.GetComponent<Message_script>()._messageContent = _askNapil;
            }
            else
            {
                if (CoreGame.player.itemInHand == _itemName)
                {
                    GameObject.Find(CoreGame.player.currSlot).GetComponent<PickInventory>().CleanInventory();
                   // Saved before the live sprite is enabled; Z1 turns a05_grates_cut on to match
                   // this entry.
                   CoreGame.SaveProfile.SaveXML("a05_grates_cut", "SpriteOn", Application.loadedLevelName);

                    GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = true;
                    // Z1 removes itself from OnClicked, so the post-animation step runs once per
                    // successful use.
                    AnimatorEdit.OnClicked += Z1;
                    GameObject.Find("zApply_reshetka").GetComponent<Collider2D>().enabled = false;
                    CoreGame.SaveProfile.SaveXML("zApply_reshetka", Application.loadedLevelName);
                    StartCoroutine(AnimatorEdit.FinishAnimation(GameObject.Find("reshotka").transform, "zapil"));
                    CoreGame.SaveProfile.SaveAnimationState("reshotka", "state_otpil", Application.loadedLevelName);

                    CoreGame.SaveProfile.SaveXML("zClick_needvinc05", "Collider", Application.loadedLevelName);
                }
                else
                {
                    StartCoroutine(GameObject.Find(CoreGame.player.currSlot).GetComponent<PickInventory>().GoHome());
                    Camera.main.GetComponent<Message_script>()._messageContent = _notNapil;
                }
            }
        }
    }
    
    private void Z1()
    {
        GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = false;
        AnimatorEdit.OnClicked -= Z1;
        GameObject.Find("zClick_needvinc05").GetComponent<Collider2D>().enabled = true;
        GameObject.Find("a05_grates_cut").GetComponent<SpriteRenderer>().enabled = true;
    }
}
