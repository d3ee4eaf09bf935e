/*
 * Start looks up five item objects. For each one found, it attaches a handler to its
 * PickItem.eventPick that starts one of the coroutines Z1 to Z5 by name. Each coroutine waits one
 * frame, then changes a related scene object and records the change with SaveProfile. Z1, Z2, Z3
 * and Z5 deactivate an object and save EnabledOff, while Z4 plays and saves an Ape animation
 * state. Z2 also saves hog and zona_HOG state for scene12.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using static CoreGame;

public class Events_13:MonoBehaviour//Класс для остальных событий
{
    void Start()
    {
        GameObject I_earrings = GameObject.Find("i13_rubyearings");
        // GameObject.Find returns only active objects, so an item that is missing or inactive when
        // Start runs gets no handler, and its pickup triggers nothing here.
        if (I_earrings != null)
            I_earrings.GetComponent<PickItem>().eventPick+=delegate()
                {
                StartCoroutine("Z1");
            };

        GameObject I_flyash = GameObject.Find("i13_tyflya");
        if (I_flyash != null)
            I_flyash.GetComponent<PickItem>().eventPick+=delegate()
                {
                StartCoroutine("Z2");
            };

        GameObject I_late = GameObject.Find("i13_grib2");
        if (I_late != null)
            I_late.GetComponent<PickItem>().eventPick+=delegate()
                {
                StartCoroutine("Z3");
            };

        GameObject I_kotelnok = GameObject.Find("i13_kotelnose");
        if (I_kotelnok != null)
            I_kotelnok.GetComponent<PickItem>().eventPick+=delegate()
                {
                StartCoroutine("Z4");
            };

        GameObject I_key = GameObject.Find("i13_boxkey");
        if (I_key != null)
            I_key.GetComponent<PickItem>().eventPick+=delegate()
                {
                StartCoroutine("Z5");
            };
    }
    IEnumerator Z1()
    {
        yield return null;
        GameObject.Find("serga").SetActive(false);
        SaveProfile.SaveXML("serga","EnabledOff",Application.loadedLevelName);
    }
    IEnumerator Z2()
    {
        yield return null;
        // The hog and zona_HOG entries name scene12 directly instead of the loaded level.
        SaveProfile.SaveAnimationState("hog","hog_on","scene12");
        SaveProfile.SaveXML("zona_HOG","Collider","scene12");
        GameObject.Find("tyflya").SetActive(false);
        SaveProfile.SaveXML("tyflya","EnabledOff",Application.loadedLevelName);
    }

    IEnumerator Z3()
    {
        yield return null;
        GameObject.Find("grib").SetActive(false);
        SaveProfile.SaveXML("grib","EnabledOff",Application.loadedLevelName);
    }

    IEnumerator Z4()
    {
        yield return null;
        // Z4 plays the Ape state live and saves the same state name, so both must change together.
        AnimatorEdit.StartAnimation(GameObject.Find("Ape").transform,"state_last_kadr_no_handle");
        SaveProfile.SaveAnimationState("Ape","state_last_kadr_no_handle",Application.loadedLevelName);
    }
    IEnumerator Z5()
    {
        yield return null;
        GameObject.Find("kluch").SetActive(false);
        SaveProfile.SaveXML("kluch","EnabledOff",Application.loadedLevelName);
    }
}
