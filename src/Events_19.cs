/*
 * Wires the scene's story events. In Start it looks up each dialog zone and pickable item by name
 * and, where found, attaches a handler that starts a coroutine by name. Closing zone_dial_2 plays
 * the portal animation, and the AnimatorEdit.OnClicked handler Z2 then opens zone_dial_3. Closing
 * that plays the cat and Elizabet animations, and Z4 hides both and saves them as EnabledOff. Item
 * pickups hide scene props and save one of them to the profile.
 */
using System.Collections;
using UnityEngine;

public class Events_19 : MonoBehaviour
{
    void Start()
    {
        GameObject o;
        o = GameObject.Find("zone_dial_2");
        // Each lookup is null-checked because GameObject.Find returns null for a missing or
        // inactive object, so the scene may lack any of these objects.
        if(o!=null)
            o.GetComponent<Dialog>().closeDialog += delegate{
                // The coroutines are started by method name, so renaming Z1, Z3, Z5, Z6, Z7 or Z8
                // breaks these hooks without any compile error.
                StartCoroutine("Z1");
            };

        o = GameObject.Find("zone_dial_3");
        if(o!=null)
            o.GetComponent<Dialog>().closeDialog += delegate{
                StartCoroutine("Z3");
            };

        o = GameObject.Find("i19_meat");
        if(o!=null)
            o.GetComponent<PickItem>().eventPick += () => {
                StartCoroutine("Z5");
            };

        o = GameObject.Find("i19_skeletkey");
        if(o!=null)
            o.GetComponent<PickItem>().eventPick += () => {
                StartCoroutine("Z6");
            };

        o = GameObject.Find("zone_dial_1");
        if(o!=null)
            o.GetComponent<Dialog>().closeDialog += delegate{
                StartCoroutine("Z7");
            };

        o = GameObject.Find("i19_lopatka");
        if(o!=null)
            o.GetComponent<PickItem>().eventPick += () => {
                StartCoroutine("Z8");
            };
    }

    /// <summary>
    /// The leading yield return null moves the rest of the work one frame after the dialog closes.
    /// </summary>
    IEnumerator Z1(){yield return null;
        GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled=true;
        AnimatorEdit.OnClicked += Z2;
        StartCoroutine(GameObject.Find("portal").transform.FinishAnimation("portal_poyavilsya"));
    }

    void Z2(){
        GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled=false;
        AnimatorEdit.OnClicked -= Z2;
        // Opening the next dialog from code chains the sequence, because that dialog's close event
        // runs Z3.
        GameObject.Find("zone_dial_3").GetComponent<Dialog>().OnMouseDown();
    }

    IEnumerator Z3(){yield return null;
        GameObject.Find("kot_dialog").transform.StartAnimation("StartCat");
        GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled=true;
        AnimatorEdit.OnClicked += Z4;
        StartCoroutine(GameObject.Find("portal").transform.FinishAnimation("kotnazad_vportal"));
        GameObject.Find("Elizabet").transform.StartAnimation("ushla_s_kotom");
    }

    void Z4()
    {//вторая диалоговая зона удара кота обратно
        GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled=false;
        AnimatorEdit.OnClicked -= Z4;
        GameObject.Find("kot_dialog").SetActive(false);
        CoreGame.SaveProfile.SaveXML("kot_dialog", "EnabledOff", Application.loadedLevelName);
        // Alongside hiding the two characters, diary page24 is set to State_1.
        BaseDiary.BD.SaveDiary("page24","State_1");
        GameObject.Find("Elizabet").SetActive(false);
        CoreGame.SaveProfile.SaveXML("Elizabet", "EnabledOff", Application.loadedLevelName);
    }

    IEnumerator Z5()
    {//первый айтем - мясо
        yield return null;
        GameObject.Find("meat").SetActive(false);
        CoreGame.SaveProfile.SaveXML("a19_main_myaso",Application.loadedLevelName);
        GameObject.Find("a19_main_myaso").SetActive(false);
    }

    IEnumerator Z6(){
        yield return null;//второй айтем - скелетключ
        GameObject.Find("locker_hand").GetComponent<SpriteRenderer>().enabled = false;
        CoreGame.SaveProfile.SaveXML("tymba_open_kost", Application.loadedLevelName);
        GameObject.Find("tymba_open_kost").GetComponent<SpriteRenderer>().enabled = false;
    }

    IEnumerator Z7()
    {//диалог-тупик
        yield return null;
        GameObject.Find("Elizabet").transform.StartAnimation("tusit");
    }
    IEnumerator Z8()
    {//лопата взята
        yield return null;
        GameObject.Find("a19_lopata").SetActive(false);
        CoreGame.SaveProfile.SaveXML("a19_lopata", "EnabledOff", Application.loadedLevelName);
    }
}
