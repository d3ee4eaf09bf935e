/*
 * Handles using ico_pogodnik. An empty hand shows a prompt, and a wrong item returns to its slot
 * with a refusal text. With the right item, the item is cleared and zone_KP_sewers is retagged
 * HiddenObject, with the tag saved. The location behind zona_06 is set to openActivate, and
 * tumanishe_caput plays on recovery. Z1 only turns FullBlock back off when AnimatorEdit.OnClicked
 * fires.
 */
using UnityEngine;

public class Pogodnik_apply : MonoBehaviour {

    public string _askPogod;
    public string _askPogod_ID; //Eto vibor ID v WRX

    public string _notPogod; // takaye zhe operaciy
    public string _notPogod_ID;
    public string _itemName = "ico_pogodnik";

    void Start()
    {
        _askPogod = CoreGame.WRX.GetStringByID(_askPogod_ID);
        _notPogod = CoreGame.WRX.GetStringByID(_notPogod_ID);
    }

    void OnMouseDown()
    {
        if (Input.GetMouseButtonDown(0))
        {

            if (CoreGame.player.itemInHand == string.Empty)
            {
                Camera.main.GetComponent<Message_script>()._messageContent = _askPogod;
            }
            else
            {
                if (CoreGame.player.itemInHand == _itemName)
                {
                    GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = true;
                    GameObject.Find("zApply_pogodnik").GetComponent<Collider2D>().enabled = false;
                    AnimatorEdit.OnClicked += Z1;

                    GameObject.Find(CoreGame.player.currSlot).GetComponent<PickInventory>().CleanInventory();
                    // The tag change is saved separately with SaveTag, alongside the live retag.
                    GameObject.Find("zone_KP_sewers").tag = "HiddenObject";
                    CoreGame.SaveProfile.SaveTag("zone_KP_sewers", "HiddenObject", Application.loadedLevelName);
                    // GetLocations takes the scene name stored on zona_06's HintChangeScene, so
                    // that component's LocationScene decides which map location opens.
                    GlobalMap.GM.GetLocations(GameObject.Find("zona_06").GetComponent<HintChangeScene>().LocationScene).CurState = Location.StateLocation.openActivate;
                    StartCoroutine(AnimatorEdit.FinishAnimation(GameObject.Find("recovery").transform, "tumanishe_caput"));
                    CoreGame.SaveProfile.SaveAnimationState("recovery", "recovery", Application.loadedLevelName);
                    CoreGame.SaveProfile.SaveXML("zApply_pogodnik", Application.loadedLevelName);
                }
                else
                {
                    StartCoroutine(GameObject.Find(CoreGame.player.currSlot).GetComponent<PickInventory>().GoHome());
                    Camera.main.GetComponent<Message_script>()._messageContent = _notPogod;
                }
            }
        }
    }

    private void Z1()
    {
        GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = false;
        AnimatorEdit.OnClicked -= Z1;
    }
}
