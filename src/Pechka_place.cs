/*
 * Follows the same empty-hand click flow as Click_kastrul. A left click with nothing in hand locks
 * input with FullBlock, disables this collider, saves this object and ClipPap's StateEnd, then
 * plays StatePlay. Z1 only unlocks input and unsubscribes. With an item in hand, the slot's GoHome
 * coroutine runs and the localized _noNeed text is shown.
 */
using UnityEngine;

public class Pechka_place : MonoBehaviour
{

    public GameObject ClipPap;
    public string StatePlay;
    public string StateEnd;

    public string _noNeed;
    public string _noNeed_ID;


    void Start()
    {
        // The text is looked up once at Start, so any _noNeed value set in the inspector is
        // replaced.
        _noNeed = CoreGame.WRX.GetStringByID(_noNeed_ID);
    }

    void OnMouseDown()
    {
        if (Input.GetMouseButtonDown(0))
        {
            if (CoreGame.player.itemInHand == string.Empty)
            {
                GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = true;
                // окончание анимационного ролика
                AnimatorEdit.OnClicked += Z1;
                // выключение коллайдера
                GetComponent<Collider2D>().enabled = false;
                // Внутренность анимации
                CoreGame.SaveProfile.SaveXML(gameObject.name, Application.loadedLevelName);
                CoreGame.SaveProfile.SaveAnimationState(ClipPap.name, StateEnd, Application.loadedLevelName);
                // начало анимационного ролика
                StartCoroutine(AnimatorEdit.FinishAnimation(ClipPap.transform, StatePlay));
            }
            else
            {
                StartCoroutine(GameObject.Find(CoreGame.player.currSlot).GetComponent<PickInventory>().GoHome());
                Camera.main.GetComponent<Message_script>()._messageContent = _noNeed;
            }
        }
    }

    void Z1()
    {
        GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = false;
        AnimatorEdit.OnClicked -= Z1;
    }
}
