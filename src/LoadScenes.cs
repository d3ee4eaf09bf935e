/*
 * Sets up each newly loaded scene. Awake applies the saved volume levels to tagged audio sources.
 * OnLevelWasLoaded then starts a fade-in from a full-screen blocker and loads the saved state for
 * this level. It also takes over hint and item data that the previous scene left in
 * GlobalConstant, and opens any pending item window. The fade coroutine runs the one-shot Show
 * callback and enables the back-navigation collider at the end. A second coroutine waits three
 * frames, then re-checks HintKP zones and the loupe state.
 */
using UnityEngine;
using System.Collections;

public class LoadScenes : MonoBehaviour
{
    public string PreviousScenes;
    public static float Alpha;

    public WindowPickItem.CloseMove Show;

    void Awake()
    {
        // Recovery sounds get vol_1, action sounds vol_2 and music vol_3. A tagged object without
        // an AudioSource throws inside the try and is skipped by the empty catch.
        foreach (GameObject i in GameObject.FindGameObjectsWithTag("Recovery_Snd"))
        {
            try
            {
                i.GetComponent<AudioSource>().volume = MenuOptions.MO.vol_1;
            }
            catch { }
        }
        foreach (GameObject i in GameObject.FindGameObjectsWithTag("Action_Snd"))
        {
            try
            {
                i.GetComponent<AudioSource>().volume = MenuOptions.MO.vol_2;
            }
            catch
            { }
        }
        foreach (GameObject i in GameObject.FindGameObjectsWithTag("Music_Snd"))
        {
            try
            {
                i.GetComponent<AudioSource>().volume = MenuOptions.MO.vol_3;
            }
            catch
            {
            }
        }

        CoreGame.SaveProfile.LoadScenes(Application.loadedLevelName);
    }

    void OnLevelWasLoaded()
    {
        // The fade starts first. Blockirator is then made inert and transparent, so it neither
        // takes clicks nor shows during the fade.
        StartCoroutine("LoadBlock");
        GameObject.Find("Blockirator").GetComponent<Blockirator_script>().enabled = false;
        GameObject.Find("Blockirator").GetComponent<Collider2D>().enabled = false;
        GameObject.Find("Blockirator").GetComponent<SpriteRenderer>().color = new Color(255, 255, 255, 0);
        // The back-navigation object takes its target from PreviousScenes. LoadBlock later enables
        // its collider only when that name is non-empty.
        GameObject.Find("Previus").GetComponent<HintChangeScene>().LocationScene = PreviousScenes;

        CoreGame.SaveProfile.LoadKP(Application.loadedLevelName);
        CoreGame.SaveProfile.LoadParam(Application.loadedLevelName);
        CoreGame.SaveProfile.LoadHint(Application.loadedLevelName);
        CoreGame.SaveProfile.LoadAnimationState(Application.loadedLevelName);
        CoreGame.SaveProfile.SaveCurrentScenes(Application.loadedLevelName);

        Debug.Log("================= " + Application.loadedLevelName);

        // CurrentLocation is replaced only when the map knows this level; otherwise the previous
        // value stays.
        if (GlobalMap.GM.GetLocations(Application.loadedLevelName) != null)
        {
            GlobalMap.GM.CurrentLocation = GlobalMap.GM.GetLocations(Application.loadedLevelName);
            Debug.Log(GlobalMap.GM.CurrentLocation.nameLevel);
        }

        // A non-empty nameItemGetHOG marks an item still pending from a hidden-object scene. The
        // hint hand-off below runs only when the set has a single item or is already full.
        if (GlobalConstant.nameItemGetHOG != string.Empty)
        {
            if (GlobalConstant.countHOGitems == 1 || CoreGame.WPI.FullItem(GlobalConstant.nameHOGuncollect))
            {
                // When the pending hint belongs to this scene, only the HintInScene whose index
                // matches receives the carried state, and every sibling component is switched off.
                // The hint globals are then cleared so the hand-off happens once.
                if (GlobalConstant.nameActiveHint != string.Empty && GlobalConstant.scenaHint == Application.loadedLevelName)
                {
                    foreach (HintInScene hs in GameObject.Find(GlobalConstant.nameActiveHint).GetComponents<HintInScene>())
                    {
                        if (hs.index == GlobalConstant.indexHint)
                        {
                            hs.SetActive(GlobalConstant.HintState, GlobalConstant.HintReady);
                        }
                        else
                            hs.SetActive(false, false);
                    }
                    GlobalConstant.nameActiveHint = string.Empty;
                    GlobalConstant.scenaHint = null;
                    GlobalConstant.indexHint = 0;
                }
                else
                {
                    // The hint belongs to another scene. Flags that are true are persisted, and
                    // flags that are false are replaced by their saved values, so a flag counts as
                    // set when either source has it.
                    if (GlobalConstant.nameActiveHint != string.Empty)
                    {
                        if (GlobalConstant.HintState)
                        {
                            CoreGame.SaveProfile.SaveHintState(GlobalConstant.nameActiveHint, GlobalConstant.HintState, GlobalConstant.indexHint, GlobalConstant.scenaHint);
                        }
                        if (GlobalConstant.HintReady)
                        {
                            CoreGame.SaveProfile.SaveHintReady(GlobalConstant.nameActiveHint, GlobalConstant.HintReady, GlobalConstant.indexHint, GlobalConstant.scenaHint);
                        }

                        bool state1 = true;
                        bool state2 = true;
                        if (!GlobalConstant.HintState)
                        {
                            Debug.Log(CoreGame.SaveProfile.LoadHintState(GlobalConstant.nameActiveHint, GlobalConstant.scenaHint));
                            state1 = CoreGame.SaveProfile.LoadHintState(GlobalConstant.nameActiveHint, GlobalConstant.scenaHint);
                        }
                        if (!GlobalConstant.HintReady)
                        {
                            Debug.Log(CoreGame.SaveProfile.LoadHintReady(GlobalConstant.nameActiveHint, GlobalConstant.scenaHint));
                            state2 = CoreGame.SaveProfile.LoadHintReady(GlobalConstant.nameActiveHint, GlobalConstant.scenaHint);
                        }

                        // With both flags set, a location that was off or closeActive becomes
                        // closeActive, and any other state becomes openActivate. A location
                        // unknown to the map is skipped.
                        if (state1 && state2 && GlobalMap.GM.GetLocations(GlobalConstant.scenaHint) != null)
                        {
                            if (GlobalMap.GM.GetLocations(GlobalConstant.scenaHint).CurState == Location.StateLocation.off || GlobalMap.GM.GetLocations(GlobalConstant.scenaHint).CurState == Location.StateLocation.closeActive)
                            {
                                GlobalMap.GM.GetLocations(GlobalConstant.scenaHint).CurState = Location.StateLocation.closeActive;
                            }
                            else
                                GlobalMap.GM.GetLocations(GlobalConstant.scenaHint).CurState = Location.StateLocation.openActivate;
                        }
                    }
                }
            }
            // The item window opens on either branch, then the pending globals are reset.
            // countHOGitems returns to 1, the single-item case tested above.
            CoreGame.WPI.Open(GlobalConstant.nameItemGetHOG, GlobalConstant.nameHOGuncollect, GlobalConstant.nameHOGcollect, GlobalConstant.countHOGitems);
            GlobalConstant.nameItemGetHOG = string.Empty;
            GlobalConstant.nameHOGuncollect = string.Empty;
            GlobalConstant.nameHOGcollect = string.Empty;
            GlobalConstant.countHOGitems = 1;
        }
        StartCoroutine("WaitFrameDeleteGameObjects");
    }

    /// <summary>
    /// Waits three frames before touching scene objects. It then re-runs every HintKP zone check
    /// and sets the loupe: animated, ready and active when any object tagged HiddenObject exists,
    /// otherwise disabled.
    /// </summary>
    IEnumerator WaitFrameDeleteGameObjects()
    {
        int i = 0;
        while (i < 3)
        {
            yield return null;
            i++;
        }

        foreach (HintKP hkp in FindObjectsOfType(typeof(HintKP)) as HintKP[])
        {
            hkp.CheckZone();
        }

        if (GameObject.FindWithTag("HiddenObject") != null)
        {
            GameObject.Find("GUI_loupe").GetComponent<Animator>().enabled = true;
            GameObject.Find("GUI_loupe").GetComponent<Animator>().Play("loupeEffect");
            GameObject.Find("GUI_loupe").GetComponent<HintInScene>().ready = true;
            GameObject.Find("GUI_loupe").GetComponent<HintInScene>().state = true;
        }
        else
        {
            GameObject.Find("GUI_loupe").GetComponent<Animator>().enabled = false;
            GameObject.Find("GUI_loupe").GetComponent<HintInScene>().ready = false;
            GameObject.Find("GUI_loupe").GetComponent<HintInScene>().state = false;
        }
    }

    /// <summary>
    /// Fades FullBlock from opaque to clear in about one second, since alpha falls by deltaTime
    /// each frame, while raising music toward vol_3. The volume step is fixed from the first
    /// frame's deltaTime. Example: at 60 fps with vol_3 at 0.5, the step is about 0.0083, so
    /// reaching 0.5 takes about 60 frames.
    /// </summary>
    IEnumerator LoadBlock()
    {
        CursorChange.Cursor.SC = CursorChange.StateCursor.Default;

        SpriteRenderer sr = GameObject.Find("FullBlock").GetComponent<SpriteRenderer>();
        Alpha = 1;
        float volume = 0;
        volume = MenuOptions.MO.vol_3 / (1 / Time.deltaTime);
        while (Alpha > 0)
        {
            if (MainAudio.MA.audioSource.volume < MenuOptions.MO.vol_3)
                MainAudio.MA.audioSource.volume += volume;

            Alpha -= Time.deltaTime * 1f;
            sr.color = new Color(Alpha, Alpha, Alpha, Alpha);
            yield return null;
        }

        // Once the blocker is clear it stops catching clicks. Show, if set, runs once and is then
        // cleared so a later load does not repeat it.
        GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = false;
        if (Show != null)
        {
            Show();
            Show = null;
        }

        if (PreviousScenes == string.Empty)
            GameObject.Find("Previus").GetComponent<Collider2D>().enabled = false;
        else
            GameObject.Find("Previus").GetComponent<Collider2D>().enabled = true;
    }

}
