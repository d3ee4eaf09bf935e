/*
 * F1 runs when the base Apply fires FirstApply. It disables and saves the zApply_fenix_candle
 * zone, records the i20_podsvec collider and the fenix_besedka animation state, and sends the held
 * item back to its slot. It then plays fire_podsvechnik with its clip while FullBlock is enabled.
 * Z1, queued on AnimatorEdit.OnClicked, turns FullBlock off, detaches itself and enables
 * i20_podsvec, whose pickup Events_20 handles.
 */
using UnityEngine;

public class Fenix_candle : Apply
{
    protected override void Start()
    {
        base.Start();
        FirstApply += F1;
    }

    void F1(){
        GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled=true;
        GameObject.Find("zApply_fenix_candle").GetComponent<Collider2D>().enabled=false;
        CoreGame.SaveProfile.SaveXML("zApply_fenix_candle",Application.loadedLevelName);
        CoreGame.SaveProfile.SaveXML("i20_podsvec", "Collider", Application.loadedLevelName);
        StartCoroutine(GameObject.Find(CoreGame.player.currSlot).GetComponent<PickInventory>().GoHome());
        CoreGame.SaveProfile.SaveAnimationState("fenix_besedka","state_podsvech_light", Application.loadedLevelName);
        AnimatorEdit.OnClicked += Z1;
        StartCoroutine(GameObject.Find("fenix_besedka").transform.FinishAnimation("fire_podsvechnik"));
        GameObject.Find("fenix_besedka1").GetComponent<PlayClip>().Play();
    }

    void Z1()
    {
        GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled=false;
        AnimatorEdit.OnClicked -= Z1;
        GameObject.Find("i20_podsvec").GetComponent<Collider2D>().enabled=true;
    }
}
