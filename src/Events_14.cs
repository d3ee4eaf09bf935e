/*
 * Handlers for pickups and dialog zones are chained: each starts a coroutine by name that waits a
 * frame, changes objects and saves the change with SaveProfile. The zona_dialog1 pick enables the
 * sickle and zona_bog1, and after a level load the portal sequence's Z5 calls zona_dialog2's
 * EventPick.OnMouseDown. The zona_dialog2 pick enables the strange key, picking the key enables
 * zona_bog3 and zona_dialog3, and the zona_dialog3 pick enables the knife. Rubyear_farfor and
 * Sickle_kadka are appliers of the same shape as those in ApplyFill_Events; they enable the potion
 * and i14_grib1, whose pickups are handled here.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using static CoreGame;

public class Events_14 : MonoBehaviour//Класс для остальных событий
{
    static Dialog.CloseDial sw;
    void Start()
    {
        // When zona_dialog2 exists and its collider is enabled, zone_15's Collider entry is saved
        // for scene14 by name; the same test gates the portal sequence in OnLevelWasLoaded.
        if ((GameObject.Find("zona_dialog2") != null) && (GameObject.Find("zona_dialog2").GetComponent<UnityEngine.Collider2D>().enabled))
        {
            SaveProfile.SaveXML("zone_15", "Collider", "scene14");
        }

        GameObject I_potion = GameObject.Find("i14_potion");//Функционал предмета Зелье
        if (I_potion != null)
            I_potion.GetComponent<PickItem>().eventPick += delegate()
                {
            StartCoroutine("Z1");
        };

        // zona_dialog1 gets two handlers: its pick starts Z2, and closing its Dialog saves State_1
        // for page18 in BaseDiary.
        GameObject Z_dialog_F = GameObject.Find("zona_dialog1");//Функционал Диалога ""
        if (Z_dialog_F != null)
        {
            Z_dialog_F.GetComponent<EventPick>().pick += delegate()
            {
                StartCoroutine("Z2");
            };
            Z_dialog_F.GetComponent<Dialog>().closeDialog += delegate()
            {
                BaseDiary.BD.SaveDiary("page18", "State_1");
            };
  

        }

        GameObject I_gribFrance = GameObject.Find("i14_grib1");//Функционал предмета Гриб с яйцами
        if (I_gribFrance != null)
            I_gribFrance.GetComponent<PickItem>().eventPick += delegate()
                {
            StartCoroutine("Z3");
        };

        GameObject I_sickle1 = GameObject.Find("i14_sickle");//Функционал предмета Серп(Ципы)
        if(I_sickle1 != null)
        I_sickle1.GetComponent<PickItem>().eventPick += delegate()
                {
            StartCoroutine("Z4");
        };

        GameObject Z_dialog_S = GameObject.Find("zona_dialog2");//Функционал Диалога ""
        if (Z_dialog_S != null)
            Z_dialog_S.GetComponent<EventPick>().pick += delegate()
                {
            StartCoroutine("Z6");
        };

        GameObject I_bigkey = GameObject.Find("i14_strangekey");//Функционал предмета Большого ключа
        if (I_bigkey != null)
            I_bigkey.GetComponent<PickItem>().eventPick += delegate()
                {
            StartCoroutine("Z7");
        };


       
        // Amulet_bog.Z1 also calls EventPick.OnMouseDown on this zone directly, besides a click by
        // the player.
        GameObject Z_dialog_T = GameObject.Find("zona_dialog3");//Функционал Диалога Дай кулон за Нож, кинжал или гриф
        if (Z_dialog_T != null)
            Z_dialog_T.GetComponent<EventPick>().pick += delegate()
                {
            StartCoroutine("Z8");
        };

        GameObject I_knife = GameObject.Find("i14_bognoj");//Функционал предмета Нож
        if (I_knife != null)
            I_knife.GetComponent<PickItem>().eventPick += delegate()
                {
            StartCoroutine("Z9");
        };

        
    }

    IEnumerator Z1()
    {
        yield return null;
        // Picking the potion deactivates bytulka_kp and a14_bottle, whose sprite Rubyear_farfor.Z1
        // had enabled.
        GameObject.Find("bytulka_kp").SetActive(false);
        SaveProfile.SaveXML("bytulka_kp", "EnabledOff", Application.loadedLevelName);
        GameObject.Find("a14_bottle").SetActive(false);
        SaveProfile.SaveXML("a14_bottle", "EnabledOff", Application.loadedLevelName);
    }

    IEnumerator Z2()
    {
        yield return null;
        // The sickle becomes pickable and zona_bog1 active only after the zona_dialog1 pick;
        // ciganka's dayot_serp state is saved here without being played.
        GameObject.Find("i14_sickle").GetComponent<UnityEngine.Collider2D>().enabled = true;
        SaveProfile.SaveXML("i14_sickle", "Collider", Application.loadedLevelName);
        SaveProfile.SaveAnimationState("ciganka", "dayot_serp", Application.loadedLevelName);
        GameObject.Find("zona_bog1").GetComponent<UnityEngine.Collider2D>().enabled = true;
        SaveProfile.SaveXML("zona_bog1", "Collider", Application.loadedLevelName);
    }
    IEnumerator Z3()
    {
        yield return null;
        GameObject.Find("a14_grib").SetActive(false);
        SaveProfile.SaveXML("a14_grib", "EnabledOff", Application.loadedLevelName);
        GameObject.Find("grib_kp").SetActive(false);
        SaveProfile.SaveXML("grib_kp", "EnabledOff", Application.loadedLevelName);
    }

    IEnumerator Z4()
    {
        yield return null;
        // Picking the sickle deactivates it and plays ciganka_smotrin_pryamo, the same state Z7
        // and Z9 end with for the key and the knife.
        GameObject.Find("i14_sickle").SetActive(false);
        SaveProfile.SaveXML("i14_sickle", "EnabledOff", Application.loadedLevelName);
        AnimatorEdit.StartAnimation(GameObject.Find("ciganka").transform, "ciganka_smotrin_pryamo");
        SaveProfile.SaveAnimationState("ciganka", "ciganka_smotrin_pryamo", Application.loadedLevelName);
    }

    IEnumerator Z6()
    {
        yield return null;
        // Runs on the zona_dialog2 pick; Z5 calls that zone's EventPick.OnMouseDown after
        // registering on AnimatorEdit.OnClicked.
        GameObject.Find("i14_strangekey").GetComponent<UnityEngine.Collider2D>().enabled = true;
        SaveProfile.SaveXML("i14_strangekey", "Collider", Application.loadedLevelName);
        SaveProfile.SaveAnimationState("ciganka", "dayot_key", Application.loadedLevelName);
    }

    IEnumerator Z7()
    {
        yield return null;
        GameObject.Find("i14_strangekey").SetActive(false);
        SaveProfile.SaveXML("i14_strangekey", "EnabledOff", Application.loadedLevelName);
        AnimatorEdit.StartAnimation(GameObject.Find("ciganka").transform, "ciganka_smotrin_pryamo");
        SaveProfile.SaveAnimationState("ciganka", "ciganka_smotrin_pryamo", Application.loadedLevelName);
        // Amulet_bog depends on these two colliders being enabled here: its F1 disables
        // zona_bog3's collider and saves both names again.
        GameObject.Find("zona_bog3").GetComponent<UnityEngine.Collider2D>().enabled = true;
        SaveProfile.SaveXML("zona_bog3", "Collider", Application.loadedLevelName);
        GameObject.Find("zona_dialog3").GetComponent<UnityEngine.Collider2D>().enabled = true;
        SaveProfile.SaveXML("zona_dialog3", "Collider", Application.loadedLevelName);
    }

    IEnumerator Z8()
    {
        yield return null;
        // The knife i14_bognoj becomes pickable and its Collider entry is saved; Amulet_bog.F1
        // saves the same entry, so either path leaves it recorded.
        GameObject.Find("i14_bognoj").GetComponent<UnityEngine.Collider2D>().enabled = true;
        SaveProfile.SaveXML("i14_bognoj", "Collider", Application.loadedLevelName);
        SaveProfile.SaveAnimationState("ciganka", "dayot_nojik", Application.loadedLevelName);
        GameObject.Find("zona_bog5").GetComponent<UnityEngine.Collider2D>().enabled = true;
        SaveProfile.SaveXML("zona_bog5", "Collider", Application.loadedLevelName);
    }

    IEnumerator Z9()
    {
        yield return null;
        // Picking the knife deactivates it and saves EnabledOff under the name that Z8 had saved
        // with Collider.
        GameObject.Find("i14_bognoj").SetActive(false);
        SaveProfile.SaveXML("i14_bognoj", "EnabledOff", Application.loadedLevelName);
        AnimatorEdit.StartAnimation(GameObject.Find("ciganka").transform, "ciganka_smotrin_pryamo");
        SaveProfile.SaveAnimationState("ciganka", "ciganka_smotrin_pryamo", Application.loadedLevelName);
    }

    /// <summary>
    /// Unity calls OnLevelWasLoaded after a scene load. The portal sequence is attached to
    /// LoadScenes.Show, so it starts when that event is raised rather than at once, and only while
    /// zona_dialog2's collider is enabled.
    /// </summary>
    void OnLevelWasLoaded()
    {
        LoadScenes _ls = FindObjectOfType(typeof(LoadScenes)) as LoadScenes;
        _ls.Show += delegate()
        {
            if ((GameObject.Find("zona_dialog2") != null) && (GameObject.Find("zona_dialog2").GetComponent<UnityEngine.Collider2D>().enabled))
            {
                SaveProfile.SaveAnimationState("portal", "portal_visit", Application.loadedLevelName);
                // FullBlock's collider stays enabled from here until Z5 runs on
                // AnimatorEdit.OnClicked.
                GameObject.Find("FullBlock").GetComponent<UnityEngine.Collider2D>().enabled = true;
                AnimatorEdit.OnClicked += Z5;
                StartCoroutine(AnimatorEdit.FinishAnimation(GameObject.Find("portal").transform, "start"));
                // zone_15's collider is enabled at once, while its location state and hint are set
                // only in Z5.
                GameObject.Find("zone_15").GetComponent<UnityEngine.Collider2D>().enabled = true;                
            }
        };
    }
    void Z5()
    {
        Debug.Log("1");
        GameObject.Find("FullBlock").GetComponent<UnityEngine.Collider2D>().enabled = false;
        AnimatorEdit.OnClicked -= Z5;
        // Dialog.OnMouseDown is called before EventPick.OnMouseDown, the same order Amulet_bog.Z1
        // uses for zona_dialog3; the Start handler that starts Z6 is attached to this EventPick.
        GameObject.Find("zona_dialog2").GetComponent<Dialog>().OnMouseDown();
        GameObject.Find("zona_dialog2").GetComponent<EventPick>().OnMouseDown();
        // The location behind zone_15's HintChangeScene.LocationScene is opened, then the hints on
        // i14_strangekey and zone_15 are switched on.
        GlobalMap.GM.GetLocations(GameObject.Find("zone_15").GetComponent<HintChangeScene>().LocationScene).CurState = Location.StateLocation.openActivate;
        GameObject.Find("i14_strangekey").GetComponent<HintInScene>().SetActive(true, true);
        GameObject.Find("zone_15").GetComponent<HintChangeScene>().SetActive(true, true);
    }
}

public class Rubyear_farfor:Apply//Подходит для аплая сережек
{
    void F1()
    {
        GameObject.Find("FullBlock").GetComponent<UnityEngine.Collider2D>().enabled = true;
        GameObject.Find("zApply_rubyearrings").GetComponent<UnityEngine.Collider2D>().enabled = false;
        // i14_potion's Collider entry is saved here but its collider is enabled only in Z1;
        // Events_14.Z1 handles its pickup.
        SaveProfile.SaveXML("i14_potion", "Collider", UnityEngine.Application.loadedLevelName);
        SaveProfile.SaveXML("zApply_rubyearrings", UnityEngine.Application.loadedLevelName);
        SaveProfile.SaveXML("a14_farfor", "SpriteOn", UnityEngine.Application.loadedLevelName);
        SaveProfile.SaveXML("a14_bottle", "SpriteOn", UnityEngine.Application.loadedLevelName);
        GameObject.Find(CoreGame.player.currSlot).GetComponent<PickInventory>().CleanInventory();
        SaveProfile.SaveAnimationState("figurka", "statefig", UnityEngine.Application.loadedLevelName);
        AnimatorEdit.OnClicked += Z1;
        StartCoroutine(AnimatorEdit.FinishAnimation(UnityEngine.GameObject.Find("figurka").transform, "nacepi_sergu"));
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
        GameObject.Find("i14_potion").GetComponent<UnityEngine.Collider2D>().enabled = true;
        GameObject.Find("a14_farfor").GetComponent<UnityEngine.SpriteRenderer>().enabled = true;
        GameObject.Find("a14_bottle").GetComponent<UnityEngine.SpriteRenderer>().enabled = true;
    }
}

public class Sickle_kadka : Apply//серп-кадка
{
    void F1()
    {
        GameObject.Find("FullBlock").GetComponent<UnityEngine.Collider2D>().enabled = true;
        GameObject.Find("zApply_sickle1").GetComponent<UnityEngine.Collider2D>().enabled = false;
        SaveProfile.SaveXML("i14_grib1", "Collider", UnityEngine.Application.loadedLevelName);
        SaveProfile.SaveXML("zApply_sickle1", UnityEngine.Application.loadedLevelName);
        // Spike is cleared right after the call, so a repeated F1 does not invoke it again.
        if (Spike != null)//Полючаем грибы
        {
            Spike();
            Spike = null;
        }
        SaveProfile.SaveAnimationState("kadka_grib", "state_grib", UnityEngine.Application.loadedLevelName);
        AnimatorEdit.OnClicked += Z1;
        StartCoroutine(AnimatorEdit.FinishAnimation(UnityEngine.GameObject.Find("kadka_grib").transform, "cutting_grib"));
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
        // Enabling i14_grib1 lets its pickup run Events_14.Z3, which deactivates a14_grib and
        // grib_kp.
        GameObject.Find("i14_grib1").GetComponent<UnityEngine.Collider2D>().enabled = true;
    }
}
