/*
 * Prepares a hidden-object scene when it loads. Awake restores saved scene, hint, animation and
 * parameter state from SaveProfile, keyed both by the plain level name and by the GUIHog type
 * joined to it. It then applies the three menu volume settings to every AudioSource, grouped by
 * sound tag. Start launches two coroutines that run side by side. One waits a frame,
 * re-initialises GUIHog, disables the other HOG variant's colliders and lets hint zones recheck.
 * The other fades the FullBlock overlay out, fires LoadHog once and unblocks input.
 */
using System;
using System.Collections;
using static CoreGame;
using UnityEngine;

public class HOG_STARTER : MonoBehaviour
{
    public string PreviousScenes;
    /// <summary>
    /// Optional callback that runs once when the FullBlock fade ends; it is set to null afterward,
    /// so it cannot fire a second time.
    /// </summary>
    public WindowPickItem.CloseMove LoadHog;

    void Awake()
    {
        SaveProfile.LoadScenes(Application.loadedLevelName);
        SaveProfile.LoadHint(Application.loadedLevelName);
        // Joining the GUIHog type to the level name with "_" gives each HOG variant of the same
        // level its own saved scene, animation and parameter records.
        SaveProfile.LoadScenes(Camera.main.GetComponent<GUIHog>().Type_HOG + "_" + Application.loadedLevelName);
        SaveProfile.LoadAnimationState(Camera.main.GetComponent<GUIHog>().Type_HOG + "_" + Application.loadedLevelName);
        SaveProfile.LoadParam(Camera.main.GetComponent<GUIHog>().Type_HOG + "_" + Application.loadedLevelName);
        SaveProfile.LoadHint(Application.loadedLevelName);

        foreach (GameObject act in GameObject.FindGameObjectsWithTag("Action_Snd"))
        {
            // A tagged object without an AudioSource throws when its volume is set; the empty
            // catch skips it so the remaining objects still get the volume.
            try
            {
                act.GetComponent<AudioSource>().volume = MenuOptions.MO.vol_2;
            }
            catch (Exception)
            { }
        }

        foreach (GameObject recov in GameObject.FindGameObjectsWithTag("Recovery_Snd"))
        {
            try
            {
                recov.GetComponent<AudioSource>().volume = MenuOptions.MO.vol_1;
            }
            catch (Exception)
            { }
        }

        foreach (GameObject music in GameObject.FindGameObjectsWithTag("Music_Snd"))
        {
            try
            {
                music.GetComponent<AudioSource>().volume = MenuOptions.MO.vol_3;
            }
            catch (Exception)
            { }
        }
    }

    void Start()
    {
        // Both coroutines start in the same frame, so the fade does not wait for the collider
        // setup in WaitDeleteGameObject.
        StartCoroutine("WaitDeleteGameObject");
        StartCoroutine("LoadBlock");
    }

    IEnumerator WaitDeleteGameObject()
    {
        // Yielding one frame lets the other scene objects run their Start before GUIHog is
        // re-initialised and colliders are switched off.
        yield return null;

        Camera.main.GetComponent<GUIHog>().FakeStart();

        string type = string.Empty;
        // Only the variant not in play is disabled: a "Second" scene turns off colliders under
        // objects tagged HOG_First, and any other type turns off HOG_Second.
        if (Camera.main.GetComponent<GUIHog>().Type_HOG == "Second")
            type = "HOG_First";
        else
            type = "HOG_Second";

        foreach (GameObject HOG_O in GameObject.FindGameObjectsWithTag(type))
        {
            foreach (Collider2D coll in HOG_O.GetComponentsInChildren<Collider2D>())
            {
                coll.enabled = false;
            }
        }

        foreach (HintKP hk in FindObjectsOfType(typeof(HintKP)))
        {
            hk.CheckZone();
        }
    }

    IEnumerator LoadBlock()
    {
        SpriteRenderer SR = GameObject.Find("FullBlock").GetComponent<SpriteRenderer>();
        float i = 1.0f;
        // Fading at 2 per second from 1, colour and alpha reach 0 in about half a second; the loop
        // ends on the first frame i drops to 0 or below.
        while (i > 0)
        {
            i -= Time.deltaTime * 2;
            SR.color = new Color(i, i, i, i);
            yield return null;
        }
        if (LoadHog != null)
        {
            LoadHog();
            LoadHog = null;
        }
        GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = false;
    }

}
