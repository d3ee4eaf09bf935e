/*
 * F1 runs on the base FirstApply event. It disables and saves zone_KP_dogs, records zone_MI_maze's
 * collider, clears the held item and plays set_podsechnik on recovery20 with FullBlock on. Z1,
 * hooked to AnimatorEdit.OnClicked, releases FullBlock and unhooks itself. It then saves
 * zone_MI_maze_second and opens it by calling OnMouseDown on the InputGame found under it.
 */
using UnityEngine;

public class Podsv_place : Apply
{
    protected override void Start()
    {
        base.Start();
        FirstApply += F1;
    }

    void F1()
    {
        GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled=true;
        GameObject.Find("zone_KP_dogs").GetComponent<Collider2D>().enabled=false;
        CoreGame.SaveProfile.SaveXML("zone_KP_dogs",Application.loadedLevelName);
        CoreGame.SaveProfile.SaveXML("zone_MI_maze", "Collider", Application.loadedLevelName);
        GameObject.Find(CoreGame.player.currSlot).GetComponent<PickInventory>().CleanInventory();
        AnimatorEdit.OnClicked += Z1;
        StartCoroutine(GameObject.Find("recovery20").transform.FinishAnimation("set_podsechnik"));
    }

    void Z1()
    {
        GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled=false;
        AnimatorEdit.OnClicked -= Z1;
        // GetComponentInChildren also checks zone_MI_maze_second itself, not only its children.
        InputGame inp0 = GameObject.Find("zone_MI_maze_second").GetComponentInChildren<InputGame>();
        CoreGame.SaveProfile.SaveXML("zone_MI_maze_second",Application.loadedLevelName);
        inp0.OnMouseDown();
    }
}
