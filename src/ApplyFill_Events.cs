/*
 * Four Apply subclasses share one pattern: Start calls base.Start and then subscribes F1 to
 * FirstApply. F1 enables the FullBlock collider, disables one zone's collider, saves through
 * SaveProfile the state the scene will end up in, registers Z1 on AnimatorEdit.OnClicked and
 * starts an animation with AnimatorEdit.FinishAnimation. Z1 disables the FullBlock collider again
 * and unsubscribes itself, so it runs once. It then applies to the live objects changes that F1
 * already saved, such as enabling an item's collider. Editing a saved entry without the matching
 * live change, or the other way round, makes the saved state disagree with the scene.
 */
using UnityEngine;
using static CoreGame;

public class Fenix_koluchki:Apply{
    void F1()
    {
        GameObject.Find("FullBlock").GetComponent<UnityEngine.Collider2D>().enabled = true;
        // Unlike the other appliers in this file, this one disables the collider of its own
        // GameObject and saves it under gameObject.name, so the entry depends on how the object is
        // named in the scene.
        gameObject.GetComponent<UnityEngine.Collider2D>().enabled = false;
        SaveProfile.SaveXML(gameObject.name, UnityEngine.Application.loadedLevelName);
        SaveProfile.SaveXML("kolychki", UnityEngine.Application.loadedLevelName);
        SaveProfile.SaveXML("i13_boxkey", "Collider", UnityEngine.Application.loadedLevelName);
        SaveProfile.SaveXML("zApply_coin", "Collider", UnityEngine.Application.loadedLevelName);
        // Starts PickInventory.GoHome on the current slot as a coroutine, where the other appliers
        // call CleanInventory instead.
        StartCoroutine(GameObject.Find(CoreGame.player.currSlot).GetComponent<PickInventory>().GoHome());
        SaveProfile.SaveAnimationState("fenix_kolucki", "state_pepel", UnityEngine.Application.loadedLevelName);
        AnimatorEdit.OnClicked += Z1;
        StartCoroutine(AnimatorEdit.FinishAnimation(UnityEngine.GameObject.Find("fenix_kolucki").transform, "kolucki_fire"));
        // The PlayClip on fenix_kolucki1 is started in the same frame as the animation coroutine,
        // not after it.
        GameObject.Find("fenix_kolucki1").GetComponent<PlayClip>().Play();
    }
    protected override void Start()
    {
        base.Start();
        FirstApply += F1;
    }

    void Z1()
    {
        GameObject.Find("FullBlock").GetComponent<UnityEngine.Collider2D>().enabled = false;
        AnimatorEdit.OnClicked -= Z1;
        // Re-enabling i13_boxkey makes it pickable, and Events_13.Z5 deactivates kluch on that
        // pickup.
        GameObject.Find("i13_boxkey").GetComponent<UnityEngine.Collider2D>().enabled = true;
        GameObject.Find("zApply_coin").GetComponent<UnityEngine.Collider2D>().enabled = true;
        GameObject.Find("kolychki").SetActive(false);
    }
}

public class Ring_door : Apply
{
    void F1()
    {
        GameObject.Find("FullBlock").GetComponent<UnityEngine.Collider2D>().enabled = true;
        GameObject.Find("zApply_doorring").GetComponent<UnityEngine.Collider2D>().enabled = false;
        SaveProfile.SaveXML("zone_14", "Collider", UnityEngine.Application.loadedLevelName);
        SaveProfile.SaveXML("zone_KP_door", UnityEngine.Application.loadedLevelName);
        SaveProfile.SaveXML("zKP_door", UnityEngine.Application.loadedLevelName);
        SaveProfile.SaveXML("svet_14lok", "SpriteOn", UnityEngine.Application.loadedLevelName);
        GameObject.Find(CoreGame.player.currSlot).GetComponent<PickInventory>().CleanInventory();
        // The location named by zone_14's HintChangeScene.LocationScene is set to openActivate
        // already in F1, before the animation, while zone_14's collider is only enabled in Z1.
        GlobalMap.GM.GetLocations(GameObject.Find("zone_14").GetComponent<HintChangeScene>().LocationScene).CurState = Location.StateLocation.openActivate;
        AnimatorEdit.OnClicked += Z1;
        StartCoroutine(AnimatorEdit.FinishAnimation(GameObject.Find("lev_door").transform, "set_loop"));
    }

    protected override void Start()
    {
        base.Start();
        FirstApply += F1;
    }

    void Z1()
    {
        GameObject.Find("FullBlock").GetComponent<UnityEngine.Collider2D>().enabled = false;
        AnimatorEdit.OnClicked -= Z1;
        // KP_Close runs on KP_action.currKP for GlobalConstant.currentOpenedKP; the AudioSource
        // played next must be on this applier's own GameObject.
        StartCoroutine(KP_action.currKP.KP_Close(GlobalConstant.currentOpenedKP,true));
        gameObject.GetComponent<UnityEngine.AudioSource>().Play();
        GameObject.Find("zone_14").GetComponent<UnityEngine.Collider2D>().enabled = true;
        GameObject.Find("zone_KP_door").GetComponent<UnityEngine.Collider2D>().enabled = false;
        GameObject.Find("svet_14lok").GetComponent<UnityEngine.SpriteRenderer>().enabled = true;
    }
}

public class Rose_statue : Apply
{
    void F1()
    {
        GameObject.Find("FullBlock").GetComponent<UnityEngine.Collider2D>().enabled = true;
        GameObject.Find("zApply_rose").GetComponent<UnityEngine.Collider2D>().enabled = false;
        SaveProfile.SaveXML("i13_rubyearings", "Collider", UnityEngine.Application.loadedLevelName);
        SaveProfile.SaveXML("zApply_rose", UnityEngine.Application.loadedLevelName);
        SaveProfile.SaveXML("statuya2", UnityEngine.Application.loadedLevelName);
        SaveProfile.SaveXML("light_statuya2", UnityEngine.Application.loadedLevelName);
        // statuya2 and its light are saved and then hidden in Z1, while statuya1 and its light are
        // saved with SpriteOn and shown, so the two sprite pairs swap.
        SaveProfile.SaveXML("statuya1", "SpriteOn", UnityEngine.Application.loadedLevelName);
        SaveProfile.SaveXML("light_statuya1", "SpriteOn", UnityEngine.Application.loadedLevelName);
        GameObject.Find(CoreGame.player.currSlot).GetComponent<PickInventory>().CleanInventory();
        SaveProfile.SaveAnimationState("statuya", "state_daet_sergu", UnityEngine.Application.loadedLevelName);
        AnimatorEdit.OnClicked += Z1;
        StartCoroutine(AnimatorEdit.FinishAnimation(UnityEngine.GameObject.Find("statuya").transform, "roza_vruku"));
    }

    protected override void Start()
    {
        base.Start();
        FirstApply += F1;
    }

    void Z1()
    {
        GameObject.Find("FullBlock").GetComponent<UnityEngine.Collider2D>().enabled = false;
        AnimatorEdit.OnClicked -= Z1;
        // Enabling i13_rubyearings makes the earrings pickable; Events_13.Z1 deactivates serga
        // when they are picked.
        GameObject.Find("i13_rubyearings").GetComponent<UnityEngine.Collider2D>().enabled = true;
        GameObject.Find("statuya2").GetComponent<UnityEngine.SpriteRenderer>().enabled = false;
        GameObject.Find("light_statuya2").GetComponent<UnityEngine.SpriteRenderer>().enabled = false;
        GameObject.Find("statuya1").GetComponent<UnityEngine.SpriteRenderer>().enabled = true;
        GameObject.Find("light_statuya1").GetComponent<UnityEngine.SpriteRenderer>().enabled = true;
    }
}

public class Sickle_gryadka : Apply//серп-грядка
{
    void F1()
    {
        GameObject.Find("FullBlock").GetComponent<UnityEngine.Collider2D>().enabled = true;
        GameObject.Find("zApply_sickle2").GetComponent<UnityEngine.Collider2D>().enabled = false;
        SaveProfile.SaveXML("i13_grib2", "Collider", UnityEngine.Application.loadedLevelName);
        SaveProfile.SaveXML("zApply_sickle2", UnityEngine.Application.loadedLevelName);
        // Spike is cleared right after the call, so a later F1 does not invoke it again.
        if (Spike != null)//Полючаем грибы
        {
            Spike();
            Spike = null;
        }
        SaveProfile.SaveAnimationState("gryadka_grib", "state_grib_srezan", UnityEngine.Application.loadedLevelName);
        AnimatorEdit.OnClicked += Z1;
        StartCoroutine(AnimatorEdit.FinishAnimation(UnityEngine.GameObject.Find("gryadka_grib").transform, "cut_grib"));
    }

    protected override void Start()
    {
        base.Start();
        FirstApply += F1;
    }

    void Z1()
    {
        GameObject.Find("FullBlock").GetComponent<UnityEngine.Collider2D>().enabled = false;
        AnimatorEdit.OnClicked -= Z1;
        // Events_13.Z3 deactivates grib when i13_grib2, enabled here, is picked.
        GameObject.Find("i13_grib2").GetComponent<UnityEngine.Collider2D>().enabled = true;
    }
}
