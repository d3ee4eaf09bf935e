/*
 * F1, attached to the base FirstApply event, disables zApply_allkeys and saves the lock zones. It
 * also marks kot_dialog and Elizabet as EnabledOff, has zone_dial_3's Dialog save its items,
 * clears the held item and plays set_keys on zamok_elisabet. Z1 then drops FullBlock and unhooks
 * itself. Next it subscribes to zona_KP_zamok's eventFullClose so that zone_dial_2 opens after the
 * close, and starts closing the currently open panel.
 */
using UnityEngine;

public class Keys_zamok : Apply
{
    protected override void Start()
    {
        base.Start();
        FirstApply += F1;
    }

    void F1()
    {
        GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled=true;
        GameObject.Find("zApply_allkeys").GetComponent<Collider2D>().enabled=false;
        CoreGame.SaveProfile.SaveXML("zona_KP_zamok",Application.loadedLevelName);
        CoreGame.SaveProfile.SaveXML("zKP_zamok",Application.loadedLevelName);
        CoreGame.SaveProfile.SaveXML("kot_dialog","EnabledOff", Application.loadedLevelName);
        CoreGame.SaveProfile.SaveXML("Elizabet","EnabledOff", Application.loadedLevelName);
        GameObject.Find("zone_dial_3").GetComponent<Dialog>().SaveItems();
        GameObject.Find(CoreGame.player.currSlot).GetComponent<PickInventory>().CleanInventory();
        CoreGame.SaveProfile.SaveAnimationState("zamok_elisabet","state_keys", Application.loadedLevelName);
        AnimatorEdit.OnClicked += Z1;
        StartCoroutine(GameObject.Find("zamok_elisabet").transform.FinishAnimation("set_keys"));
    }

    void Z1(){
        GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled=false;
        AnimatorEdit.OnClicked -= Z1;
        // Opening zone_dial_2 starts the Events_19 chain that ends with Z4 hiding the cat and
        // Elizabet.
        GameObject.Find("zona_KP_zamok").GetComponent<KP_action>().eventFullClose += () => {
            GameObject.Find("zone_dial_2").GetComponent<Dialog>().OnMouseDown();   
        };
        StartCoroutine(KP_action.currKP.KP_Close(GlobalConstant.currentOpenedKP, true));   
    }
}
