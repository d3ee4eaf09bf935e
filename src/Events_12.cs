/*
 * Hooks the pick events of the scene 12 items and answers each with a coroutine that hides related
 * scene objects and saves that change. Start subscribes anonymous delegates that start Z1, Z2, Z3,
 * Z5 or Z6 by name. Z3 opens the safe and hands off to Z4 through AnimatorEdit.OnClicked.
 */
using UnityEngine;
using System.Collections;

public class Events_12 : MonoBehaviour {

    void Start()
    {
        // GameObject.Find only returns active objects. An item that is already removed or
        // deactivated therefore gets no handler, and its coroutine never starts.
        GameObject g1 = GameObject.Find("i12_axe");
        if (g1 != null)
            g1.GetComponent<PickItem>().eventPick += delegate() { StartCoroutine("Z1"); };

        GameObject g2 = GameObject.Find("i12_bulb4");
        if (g2 != null)
            g2.GetComponent<PickItem>().eventPick += delegate() { StartCoroutine("Z2"); };

        GameObject g3 = GameObject.Find("rychka_click");
        if (g3 != null)
            g3.GetComponent<EventPick>().pick += delegate() { StartCoroutine("Z3"); };

        GameObject g5 = GameObject.Find("i12_colba");
        if (g5 != null)
            g5.GetComponent<PickItem>().eventPick += delegate() { StartCoroutine("Z5"); };

        GameObject g6 = GameObject.Find("i12_grib4");
        if (g6 != null)
            g6.GetComponent<PickItem>().eventPick += delegate() { StartCoroutine("Z6"); };
    }

    IEnumerator Z1()
    {
        // The coroutine body runs up to this yield during the pick event call and resumes on the
        // next frame. The objects below therefore change only after the pick handlers have
        // returned.
        yield return null;
        GameObject.Find("a12_axemain").SetActive(false);
        CoreGame.SaveProfile.SaveXML("a12_axemain", Application.loadedLevelName);
        GameObject.Find("safe_topor").SetActive(false);
        CoreGame.SaveProfile.SaveXML("safe_topor", Application.loadedLevelName);
    }

    IEnumerator Z2()
    {
        yield return null;
        GameObject.Find("a12_bulbmain").SetActive(false);
        CoreGame.SaveProfile.SaveXML("a12_bulbmain", Application.loadedLevelName);
        GameObject.Find("lamp123").SetActive(false);
        CoreGame.SaveProfile.SaveXML("lamp123", Application.loadedLevelName);
    }

    IEnumerator Z3()
    {
        yield return null;
        // Both items have their hint activated before the safe opens. Their colliders stay off
        // until Z4 runs after open_safe.
        GameObject.Find("i12_bulb4").GetComponent<HintInScene>().SetActive(true, true);
        GameObject.Find("i12_axe").GetComponent<HintInScene>().SetActive(true, true);
        GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = true;

        // открыть сейф
        GameObject.Find("cheture").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("odin").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("tri").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("vosem").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("a12_axemain").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("a12_bulbmain").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("a12_mainseif").GetComponent<SpriteRenderer>().enabled = true;       
		
		// Only the sprite flags are saved here. cheture, odin, tri and vosem are shown but are not
		// written to the profile in this method.
		CoreGame.SaveProfile.SaveXML("a12_axemain", "SpriteOn", Application.loadedLevelName);
        CoreGame.SaveProfile.SaveXML("a12_bulbmain", "SpriteOn", Application.loadedLevelName);
        CoreGame.SaveProfile.SaveXML("a12_mainseif", "SpriteOn", Application.loadedLevelName);
        CoreGame.SaveProfile.SaveAnimationState("Clip_safe", "state_open", Application.loadedLevelName);

        // The colliders are saved as enabled now but are only switched on in Z4, so the profile
        // already reflects the finished state.
        CoreGame.SaveProfile.SaveXML("i12_bulb4", "Collider", Application.loadedLevelName);
        CoreGame.SaveProfile.SaveXML("i12_axe", "Collider", Application.loadedLevelName);

        AnimatorEdit.OnClicked += Z4;
        StartCoroutine(AnimatorEdit.FinishAnimation(GameObject.Find("Clip_safe").transform, "open_safe"));       
    }

    void Z4()
    {
        // Z4 removes itself from OnClicked so that it is not invoked again.
        GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = false;
        AnimatorEdit.OnClicked -= Z4;

        GameObject.Find("i12_bulb4").GetComponent<Collider2D>().enabled = true;
        GameObject.Find("i12_axe").GetComponent<Collider2D>().enabled = true;
    }

    IEnumerator Z5()
    {
        yield return null;
        GameObject.Find("table_colbe").SetActive(false);
        // table_colbe is saved with the EnabledOff flag, while a12_kolba uses the plain
        // two-argument form, although both are deactivated the same way.
        CoreGame.SaveProfile.SaveXML("table_colbe", "EnabledOff", Application.loadedLevelName);
        GameObject.Find("a12_kolba").SetActive(false);
        CoreGame.SaveProfile.SaveXML("a12_kolba", Application.loadedLevelName);
    }

    IEnumerator Z6()
    {
        yield return null;
        GameObject.Find("table_grib").SetActive(false);
        CoreGame.SaveProfile.SaveXML("table_grib", "EnabledOff", Application.loadedLevelName);
        GameObject.Find("a12_grib").SetActive(false);
        CoreGame.SaveProfile.SaveXML("a12_grib", Application.loadedLevelName);
    }
}
