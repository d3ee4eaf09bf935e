/*
 * Handles using ico_fenix on korni. An empty hand shows a prompt, and any other item returns to
 * its slot with a refusal text. The right item is also sent back with GoHome while svecha_svetit
 * plays on korni, and the disabled zApply_phoenix and i04_firecandle's collider are saved. Z1 runs
 * on the next AnimatorEdit.OnClicked, turns FullBlock off, starts svecha_svetit again and makes
 * i04_firecandle clickable.
 */
using UnityEngine;

/// <summary>
/// Phoenix candle.
/// </summary>
public class Phoenix_candle : MonoBehaviour {

    public string _askFenix;
    public string _askFenix_ID; // ID dv WRX

    public string _notFenix; // esli ne vibrali te prigotni ya taku text
    public string _notFenix_ID;
    public string _itemName = "ico_fenix";

    void Start()
    {
        _askFenix = CoreGame.WRX.GetStringByID(_askFenix_ID);
        _notFenix = CoreGame.WRX.GetStringByID(_notFenix_ID);
    }

    void OnMouseDown()
    {
        if (Input.GetMouseButtonDown(0))
        {

            if (CoreGame.player.itemInHand == string.Empty)
            {
                Camera.main.GetComponent<Message_script>()._messageContent = _askFenix;
            }
            else
            {
                if (CoreGame.player.itemInHand == _itemName)
                {

                    // FullBlock is enabled here and disabled only in Z1, so it stays on until
                    // OnClicked fires.
                    GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = true;
                    GameObject.Find("zApply_phoenix").GetComponent<Collider2D>().enabled = false;
                    AnimatorEdit.OnClicked += Z1;


                    StartCoroutine(GameObject.Find(CoreGame.player.currSlot).GetComponent<PickInventory>().GoHome());
                    StartCoroutine(AnimatorEdit.FinishAnimation(GameObject.Find("korni").transform, "svecha_svetit"));
                    // The saved animation state matches the clip started above, so the profile
                    // records korni as svecha_svetit.
                    CoreGame.SaveProfile.SaveAnimationState("korni", "svecha_svetit", Application.loadedLevelName);

                    CoreGame.SaveProfile.SaveXML("zApply_phoenix", Application.loadedLevelName);
                    CoreGame.SaveProfile.SaveXML("i04_firecandle", "Collider", Application.loadedLevelName);
                }
                else
                {
                    StartCoroutine(GameObject.Find(CoreGame.player.currSlot).GetComponent<PickInventory>().GoHome());
                    Camera.main.GetComponent<Message_script>()._messageContent = _notFenix;
                }
            }
        }
    }

    private void Z1()
    {
        GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = false;
        AnimatorEdit.OnClicked -= Z1;
        StartCoroutine(AnimatorEdit.FinishAnimation(GameObject.Find("korni").transform, "svecha_svetit"));
        GameObject.Find("i04_firecandle").GetComponent<Collider2D>().enabled = true;
    }
}
