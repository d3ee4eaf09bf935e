/*
 * F1 runs on the base FirstApply event. It disables and saves this zone, returns the held item,
 * saves the recovery animation state and starts fenix_fire with its clip. It also adds an
 * AnimationObject to recovery to play fenix_fire_tolight. Z1 only turns FullBlock off and is
 * driven by that component's FinishAnim event rather than AnimatorEdit.OnClicked.
 */
using UnityEngine;

public class Fenix_main19 : Apply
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
        StartCoroutine(GameObject.Find(CoreGame.player.currSlot).GetComponent<PickInventory>().GoHome());
        CoreGame.SaveProfile.SaveAnimationState("recovery","recovery_light", Application.loadedLevelName);
        GameObject.Find("fenix19").transform.StartAnimation("fenix_fire");
        GameObject.Find("fenix_191").GetComponent<PlayClip>().Play();
        AnimationObject anO = GameObject.Find("recovery").AddComponent<AnimationObject>();
        anO.FinishAnim += Z1;
        anO.PlayAnimation("fenix_fire_tolight");
    }

    void Z1(){
        GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled=false;
    }
}
