/*
 * F1 is attached to the base Apply FirstApply event. It disables this zone, saves that, and
 * records several states: i19_meat's collider, the hidden holodilnik_open_myaso and shown
 * a19_main_myaso sprites, and the fenix_razmorozka animation state. It then returns the held item
 * and plays fire_razmorozka with its clip while FullBlock is on. Z1, run from
 * AnimatorEdit.OnClicked, clears FullBlock, detaches itself and enables i19_meat so Events_19 can
 * react to its pickup.
 */
using UnityEngine;

public class Fen_meat : Apply
{
    protected override void Start()
    {
        base.Start();
        FirstApply += F1;
    }

    void F1()
    {
        GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled=true;
        gameObject.GetComponent<Collider2D>().enabled=false;
        CoreGame.SaveProfile.SaveXML(gameObject.name,Application.loadedLevelName);
        CoreGame.SaveProfile.SaveXML("i19_meat", "Collider", Application.loadedLevelName);
        CoreGame.SaveProfile.SaveXML("holodilnik_open_myaso", Application.loadedLevelName);
        CoreGame.SaveProfile.SaveXML("a19_main_myaso", "SpriteOn", Application.loadedLevelName);
        GameObject.Find("holodilnik_open_myaso").GetComponent<SpriteRenderer>().enabled = false;
        GameObject.Find("a19_main_myaso").GetComponent<SpriteRenderer>().enabled = true;
        // The held item goes back to its slot with GoHome rather than being removed with
        // CleanInventory, as most other Apply handlers here do.
        StartCoroutine(GameObject.Find(CoreGame.player.currSlot).GetComponent<PickInventory>().GoHome());
        CoreGame.SaveProfile.SaveAnimationState("fenix_razmorozka","state_meat", Application.loadedLevelName);
        AnimatorEdit.OnClicked += Z1;
        StartCoroutine(GameObject.Find("fenix_razmorozka").transform.FinishAnimation("fire_razmorozka"));
        GameObject.Find("fenix_razmorozka1").GetComponent<PlayClip>().Play();
    }

    void Z1(){
        GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled=false;
        AnimatorEdit.OnClicked -= Z1;
        GameObject.Find("i19_meat").GetComponent<Collider2D>().enabled=true;
    }
}
