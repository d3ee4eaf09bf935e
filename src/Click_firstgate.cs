/*
 * Handles a click on the first-gate zone by item in hand. With an empty hand, it disables this
 * zone and saves the new states in the save profile: the zApply_meat collider, the swapped pesik
 * sprites and the dogs20 animation state. It then turns FullBlock on and plays the red_dogs20 and
 * dogs20 animations with a clip. Z1, hooked onto AnimatorEdit.OnClicked, turns FullBlock off,
 * unhooks itself, enables zApply_meat and posts _askMeat. With any item in hand, that item is sent
 * back to its inventory slot instead.
 */
using UnityEngine;

public class Click_firstgate : MonoBehaviour
{
    /// <summary>
    /// Start fills this from _askMeat_ID through CoreGame.WRX, so a value typed into the Inspector
    /// is replaced before the first click.
    /// </summary>
    public string _askMeat;
    public string _askMeat_ID;

    void Start()
    {
        _askMeat = CoreGame.WRX.GetStringByID(_askMeat_ID);
    }

    void OnMouseDown()
    {
        if(Input.GetMouseButtonDown(0)){
            if(CoreGame.player.itemInHand==string.Empty){
                GameObject.Find("zClick_firstgate").GetComponent<Collider2D>().enabled=false;
                CoreGame.SaveProfile.SaveXML("zClick_firstgate",Application.loadedLevelName);
                CoreGame.SaveProfile.SaveXML("zApply_meat", "Collider", Application.loadedLevelName);
                CoreGame.SaveProfile.SaveXML("pesik2", "SpriteOn", Application.loadedLevelName);
                CoreGame.SaveProfile.SaveXML("pesik1",Application.loadedLevelName);
                CoreGame.SaveProfile.SaveXML("red_dogs20", Application.loadedLevelName);
                GameObject.Find("pesik2").GetComponent<SpriteRenderer>().enabled=true;
                GameObject.Find("pesik1").GetComponent<SpriteRenderer>().enabled=false;

                CoreGame.SaveProfile.SaveAnimationState("dogs20","dogs_givie", Application.loadedLevelName);

                GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled=true;
                // Z1 removes itself on its first call, so its unlock steps run once for this
                // click.
                AnimatorEdit.OnClicked += Z1;
                StartCoroutine(GameObject.Find("red_dogs20").transform.FinishAnimation("red_ogivlyaet"));
                GameObject.Find("dogs20").transform.StartAnimation("dogs_ogivaut");
                GameObject.Find("red_dogs201").GetComponent<PlayClip>().Play();
            }
            else
                StartCoroutine(GameObject.Find(CoreGame.player.currSlot).GetComponent<PickInventory>().GoHome());
        }
    }

    void Z1(){
        GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled=false;
        AnimatorEdit.OnClicked -= Z1;
        GameObject.Find("zApply_meat").GetComponent<Collider2D>().enabled=true;
        Camera.main.GetComponent<Message_script>()._messageContent=_askMeat;
    }
}
