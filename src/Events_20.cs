/*
 * Hooks the scene's item pickups. Picking up i20_podsvec or i20_werwolf starts a coroutine by name
 * that waits one frame and hides the related props; only podsvechnik1 is saved as EnabledOff.
 * Picking up i20_safecode plays the AudioSource on zKP_stand.
 */
using System.Collections;
using UnityEngine;

public class Events_20: MonoBehaviour
{
    void Start()
    {
        GameObject o;
        o = GameObject.Find("i20_podsvec");
        if(o!=null)
            o.GetComponent<PickItem>().eventPick += () => {
                StartCoroutine("Z1");
            };

        o = GameObject.Find("i20_werwolf");
        if(o!=null)
            o.GetComponent<PickItem>().eventPick += () => {
                StartCoroutine("Z2");
            };

        o = GameObject.Find("i20_safecode");
        if(o!=null)
            o.GetComponent<PickItem>().eventPick += () => {
                GameObject.Find("zKP_stand").GetComponent<AudioSource>().Play();
            };
    }

    IEnumerator Z1()
    {//первый айтем - подсветка
        yield return null;
        GameObject.Find("podsvechnik").SetActive(false);
        GameObject.Find("podsvechnik1").SetActive(false);
        CoreGame.SaveProfile.SaveXML("podsvechnik1","EnabledOff", Application.loadedLevelName);
    }

    IEnumerator Z2()
    {//второй айтем - оборотень
        yield return null;
        GameObject.Find("oboroten").SetActive(false);
    }
}
