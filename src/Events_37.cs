/*
 * Hooks the pickup events of three items so that picking each one deactivates its matching scene
 * object. Any item not found by name is skipped. Each handler starts its coroutine by name.
 */
using UnityEngine;
using System.Collections;

public class Events_37 : MonoBehaviour
{

    void Start()
    {
        GameObject g = GameObject.Find("i37_revolver");
        if (g != null)
        {
            g.GetComponent<PickItem>().eventPick += () =>
            {
                StartCoroutine("Z1");
            };
        }
        g = GameObject.Find("i37_keyring");
        if (g != null)
        {
            g.GetComponent<PickItem>().eventPick += () =>
            {
                StartCoroutine("Z2");
            };
        }
        g = GameObject.Find("i37_rog");
        if (g != null)
        {
            g.GetComponent<PickItem>().eventPick += () =>
            {
                StartCoroutine("Z3");
            };
        }
    }
    /// <summary>
    /// The one-frame wait defers the deactivation until after the frame in which the pickup event
    /// fired.
    /// </summary>
    IEnumerator Z1()
    {
        yield return null;
        GameObject.Find("revolver").SetActive(false);
    }
    IEnumerator Z2()
    {
        yield return null;
        GameObject.Find("kays").SetActive(false);
    }
    IEnumerator Z3()
    {
        yield return null;
        GameObject.Find("rog").SetActive(false);
        // Only the rog change is recorded in the save profile here.
        CoreGame.SaveProfile.SaveXML("rog", "EnabledOff", Application.loadedLevelName);
    }
}
