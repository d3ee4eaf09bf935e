/*
 * Handles clicks on the dogs according to the held item. With an empty hand, dogs20 plays richat
 * and Z1 later shows _askMeat. With _itemName in hand, the item is cleared, the dog sprites and
 * zones are swapped and saved, the open panel closes and dogs_na_maine plays its run-off
 * animation. Z3 then re-enables zCkick_gate and deactivates dogs20. Any other item returns to its
 * slot with the _notMeat message. Z1 and Z3 are AnimatorEdit.OnClicked handlers that remove
 * themselves and release FullBlock.
 */
using UnityEngine;

public class Meat_dogs : MonoBehaviour
{
    /// <summary>
    /// Compared against CoreGame.player.itemInHand to pick the branch; the default applies unless
    /// the Inspector sets another name.
    /// </summary>
    public string _itemName = "ico_meat";
    public string _askMeat;
    public string _askMeat_ID;
    public string _notMeat;
    public string _notMeat_ID;

    void Start()
    {
        _askMeat = CoreGame.WRX.GetStringByID(_askMeat_ID);
        _notMeat = CoreGame.WRX.GetStringByID(_notMeat_ID);
    }

    void OnMouseDown()
    {
        if(Input.GetMouseButtonDown(0)){
            if(CoreGame.player.itemInHand==string.Empty){
                GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled=true;
                AnimatorEdit.OnClicked += Z1;
                StartCoroutine(GameObject.Find("dogs20").transform.FinishAnimation("richat"));
            }
            else if(CoreGame.player.itemInHand==_itemName ){
                GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled=true;
                GameObject.Find("zApply_meat").GetComponent<Collider2D>().enabled=false;
                CoreGame.SaveProfile.SaveXML("pesik2",Application.loadedLevelName);
                GameObject.Find("pesik2").GetComponent<SpriteRenderer>().enabled=false;
                GameObject.Find("dogs_na_maine").GetComponent<SpriteRenderer>().enabled=true;
                CoreGame.SaveProfile.SaveXML("zApply_meat",Application.loadedLevelName);
                CoreGame.SaveProfile.SaveXML("zCkick_gate", "Collider", Application.loadedLevelName);
                CoreGame.SaveProfile.SaveXML("dogs20", "EnabledOff", Application.loadedLevelName);
                CoreGame.SaveProfile.SaveAnimationState("dogs_na_maine","state_ubegali", Application.loadedLevelName);
                GameObject.Find(CoreGame.player.currSlot).GetComponent<PickInventory>().CleanInventory();
                AnimatorEdit.OnClicked += Z3;
                // KP_Close gets false here, where Keys_zamok passes true; the dogs_na_maine1 clip
                // plays only once zone_KP_dogs raises eventFullClose.
                StartCoroutine(KP_action.currKP.KP_Close(GlobalConstant.currentOpenedKP, false));
                GameObject.Find("zone_KP_dogs").GetComponent<KP_action>().eventFullClose += () => {
                    GameObject.Find("dogs_na_maine1").GetComponent<PlayClip>().Play();   
                };
                StartCoroutine(GameObject.Find("dogs_na_maine").transform.FinishAnimation("pobegali_za_myasom"));
            }
            else{
                StartCoroutine(GameObject.Find(CoreGame.player.currSlot).GetComponent<PickInventory>().GoHome());
                Camera.main.GetComponent<Message_script>()._messageContent=_notMeat;
            }
        }
    }

    void Z1(){
        GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled=false;
        AnimatorEdit.OnClicked -= Z1;
        Camera.main.GetComponent<Message_script>()._messageContent=_askMeat;
    }

    void Z3()
    {// конец движухи с собаками
        AnimatorEdit.OnClicked -= Z3;
        GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled=false;
        GameObject.Find("zCkick_gate").GetComponent<Collider2D>().enabled=true;
        GameObject.Find("dogs20").SetActive(false);
    }
}
