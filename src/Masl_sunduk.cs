/*
 * Handles applying ico_masl to bambuk_sunduk. An empty hand shows a prompt, and any other item
 * returns to its slot with a refusal text. The right item is consumed, this object's collider is
 * switched off and saved, and smazat_maslom plays. Z1 runs on the next AnimatorEdit.OnClicked to
 * turn FullBlock off and zClick_sunduk on.
 */
using UnityEngine;

public class Masl_sunduk : MonoBehaviour {

    public string _askItem ;
    public string _askItem_ID; //Eto vibor ID v WRX

    public string _notItem; // takaye zhe operaciy
    public string _notItem_ID; // w tekste masl
    public string _itemName = "ico_masl";

    void Start () 
    {
        _askItem = CoreGame.WRX.GetStringByID(_askItem_ID);
        _notItem = CoreGame.WRX.GetStringByID(_notItem_ID);
	}

    void OnMouseDown()
    {
        if (Input.GetMouseButtonDown(0))
        {

            if (CoreGame.player.itemInHand == string.Empty)
            {
                Camera.main.GetComponent<Message_script>()._messageContent = _askItem;
            }
            else
            {
                if (CoreGame.player.itemInHand == _itemName)
                {

                    GameObject.Find(CoreGame.player.currSlot).GetComponent<PickInventory>().CleanInventory();

                    GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = true;
                    AnimatorEdit.OnClicked += Z1;

                    this.gameObject.GetComponent<Collider2D>().enabled = false;
                    // Saving under this object's own name ties the entry to whatever object
                    // carries this component.
                    CoreGame.SaveProfile.SaveXML(this.gameObject.name, Application.loadedLevelName);

                    StartCoroutine(AnimatorEdit.FinishAnimation(GameObject.Find("bambuk_sunduk").transform, "smazat_maslom"));
                    CoreGame.SaveProfile.SaveAnimationState("bambuk_sunduk", "state_sunduk_smazan", Application.loadedLevelName);

                    // zClick_sunduk's Collider entry is saved now, while its live collider is only
                    // enabled in Z1 after the animation.
                    CoreGame.SaveProfile.SaveXML("zClick_sunduk", "Collider", Application.loadedLevelName);
                }
                else
                {
                    StartCoroutine(GameObject.Find(CoreGame.player.currSlot).GetComponent<PickInventory>().GoHome());
                    Camera.main.GetComponent<Message_script>()._messageContent = _notItem;
                }
            }
        }
    }

    private void Z1()
    {
        GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = false;
        AnimatorEdit.OnClicked -= Z1;
        GameObject.Find("zClick_sunduk").GetComponent<Collider2D>().enabled = true;
    }
}
