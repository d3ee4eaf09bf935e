/*
 * I_Hint fixes the State and Ready contract and the SetActive and ShowHint methods. HintInScene
 * saves every State write, and every Ready write of true, through SaveProfile with its index and
 * the level name. Clicking a hint that is both State and Ready turns it off. Unless the hint is
 * exactly a HintChangeScene, the click then walks its link lists: hints in the current level are
 * updated through their components, and for other levels GlobalMap location states are raised and
 * the flags saved. SetActive applies changes a frame later, then makes every HintKP and
 * HintChangeScene recheck itself. HintKP takes its State from the hints under its KP object and
 * ignores clicks.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using static CoreGame;

public interface I_Hint
{
    bool State { get; set; }
    bool Ready { get; set; }

    IEnumerator ShowHint(Transform _hour);
    void SetActive(bool state, bool ready);
}

public class HintInScene : MonoBehaviour, I_Hint
{
    /// <summary>
    /// Tells apart several HintInScene components on one GameObject. It is matched against
    /// indexList entries.
    /// </summary>
    public int index;

    public bool state;
    public bool ready;
    public bool KP;

    /// <summary>
    /// The five lists are read at the same position i. Each of the other lists needs at least as
    /// many entries as namesGameObject, or the index error lands in the catch and is written to the
    /// dump.
    /// </summary>
    public List<string> namesGameObject = new List<string>();
    public List<string> namesScenes = new List<string>();
    public List<bool> stateList = new List<bool>();
    public List<bool> readyList = new List<bool>();
    public List<int> indexList = new List<int>();

    public bool State
    {
        get
        {
            return state;
        }
        set
        {
            state = value;
            SaveProfile.SaveHintState(transform.name, value, index, Application.loadedLevelName);
        }
    }
    public bool Ready
    {
        get
        {
            return ready;
        }
        // Only true is stored. A false write is ignored, so this setter cannot clear ready, and
        // SetActive(false, false) leaves it unchanged.
        set
        {
            if (value)
            {
                ready = value;
                SaveProfile.SaveHintReady(transform.name, value, index, Application.loadedLevelName);
            }
        }
    }

    public virtual void OnMouseDown()
    {
        try
        {
            if (State && Ready)
            {
                SetActive(false, false);
                if (GetType() != typeof(HintChangeScene))
                {
                    if (namesGameObject.Count > 0)
                    {
                        for (int i = 0; i < namesGameObject.Count; i++)
                        {
                            // The target is found with GameObject.Find by name. A missing object
                            // throws and is dumped.
                            if (namesScenes[i] == Application.loadedLevelName)
                            {
                                foreach (HintInScene h in GameObject.Find(namesGameObject[i]).GetComponents<HintInScene>())
                                {
                                    if (h.index == indexList[i])
                                    {
                                        // A link with stateList false and readyList true makes the
                                        // target ready at once and rechecks the KP and
                                        // scene-change hints. Every other pair goes through
                                        // SetActive, which takes effect one frame later.
                                        if (!stateList[i] && readyList[i])
                                        {
                                            h.Ready = true;
                                            foreach (HintKP hkp in FindObjectsOfType(typeof(HintKP)))
                                                hkp.CheckZone();
                                            foreach (HintChangeScene hch in FindObjectsOfType(typeof(HintChangeScene)))
                                                hch.CheckZone();
                                        }
                                        else
                                            h.SetActive(stateList[i], readyList[i]);
                                    }
                                }
                            }
                            else
                            {
                                // Raises the other level's location state. TurnOFF or closeActive
                                // becomes closeActive, HideDiactiv or HideActiv becomes HideActiv,
                                // and any other state becomes openActivate.
                                if (stateList[i] && GlobalMap.GM.GetLocations(namesScenes[i]) != null)
                                {
                                    if (GlobalMap.GM.GetLocations(namesScenes[i]).CurState == Location.StateLocation.TurnOFF || GlobalMap.GM.GetLocations(namesScenes[i]).CurState == Location.StateLocation.closeActive)
                                        GlobalMap.GM.GetLocations(namesScenes[i]).CurState = Location.StateLocation.closeActive;
                                    else
                                        if (GlobalMap.GM.GetLocations(namesScenes[i]).CurState == Location.StateLocation.HideDiactiv || GlobalMap.GM.GetLocations(namesScenes[i]).CurState == Location.StateLocation.HideActiv)

                                            GlobalMap.GM.GetLocations(namesScenes[i]).CurState = Location.StateLocation.HideActiv;
                                        else
                                            GlobalMap.GM.GetLocations(namesScenes[i]).CurState = Location.StateLocation.openActivate;
                                }
                                else
                                {
                                    // Without stateList, the same raise happens only when the link
                                    // is ready and the target's hint state is already saved as
                                    // true.
                                    if (readyList[i]
                                        && SaveProfile.LoadHintState(namesGameObject[i], namesScenes[i])
                                        && GlobalMap.GM.GetLocations(namesScenes[i]) != null)
                                    {
                                        if (GlobalMap.GM.GetLocations(namesScenes[i]).CurState == Location.StateLocation.TurnOFF || GlobalMap.GM.GetLocations(namesScenes[i]).CurState == Location.StateLocation.closeActive)
                                            GlobalMap.GM.GetLocations(namesScenes[i]).CurState = Location.StateLocation.closeActive;
                                        else
                                            if (GlobalMap.GM.GetLocations(namesScenes[i]).CurState == Location.StateLocation.HideDiactiv || GlobalMap.GM.GetLocations(namesScenes[i]).CurState == Location.StateLocation.HideActiv)

                                                GlobalMap.GM.GetLocations(namesScenes[i]).CurState = Location.StateLocation.HideActiv;
                                            else
                                                GlobalMap.GM.GetLocations(namesScenes[i]).CurState = Location.StateLocation.openActivate;
                                    }
                                }
                                // Only true flags are saved for the other level, so it picks them
                                // up when it loads.
                                if (stateList[i])
                                    SaveProfile.SaveHintState(namesGameObject[i], stateList[i], indexList[i], namesScenes[i]);
                                if (readyList[i])
                                    SaveProfile.SaveHintReady(namesGameObject[i], readyList[i], indexList[i], namesScenes[i]);
                            }
                        }
                    }
                }
            }
        }
        catch (System.Exception e)
        {
            SaveProfile.CreateDump(
                "\nnameGameObject: " + gameObject + " Index :" + index + " Exc" + e.ToString());
        }
    }
    /// <summary>
    /// Waits one frame, not a second. After State and Ready are applied, every HintKP and
    /// HintChangeScene rechecks itself.
    /// </summary>
    IEnumerator WaitForSecond(bool state, bool ready)
    {
        yield return null;
        State = state;
        if (ready)
            Ready = ready;

        foreach(HintKP hkp in FindObjectsOfType(typeof(HintKP)))
        {
            hkp.CheckZone();
        }
        foreach (HintChangeScene hch in FindObjectsOfType(typeof(HintChangeScene)))
        {
            hch.CheckZone();
        }
    }
    /// <summary>
    /// Spawns mover_Inv at hour's x and y with z set to -9.5, using the vol_2 volume. It plays
    /// hint_move, destroys itself when that finishes, and tweens linearly to this object's x and y
    /// over one second.
    /// </summary>
    public virtual IEnumerator ShowHint(Transform hour)
    {
        Vector3 v = new Vector3(hour.position.x, hour.position.y, -9.5f);

        GameObject effect = (GameObject)Instantiate(Resources.Load("Prefab/mover_Inv"), v, Quaternion.identity);
        effect.GetComponent<AudioSource>().volume = MenuOptions.MO.vol_2; 
        
        AnimationObject ao = effect.AddComponent<AnimationObject>();
        ao.FinishAnim += delegate()
        {
            Destroy(effect);
        };
        ao.PlayAnimation("hint_move");

        Vector3 to = new Vector3(transform.position.x, transform.position.y, hour.position.z);

        iTween.MoveTo(effect.gameObject, iTween.Hash(
            "x", to.x,
            "y", to.y,
            "time", 1f,
            "easetype", iTween.EaseType.linear
            ));
        yield return null;
    }
    public virtual void SetActive(bool state, bool ready)
    {
        StartCoroutine(WaitForSecond(state, ready));
    }
    protected static Vector3 mainPos;
}

public class HintKP : HintInScene
{
    /// <summary>
    /// Sets State, and so saves it, to true if any HintInScene under the KP object is both State
    /// and Ready, and to false otherwise.
    /// </summary>
    public virtual void CheckZone()
    {
        bool isKP = false;
        foreach(HintInScene h in GetComponent<KP_action>().KP.GetComponentsInChildren(typeof(HintInScene)))
        {
            if (h.State && h.Ready)
                isKP = true;
        }
        State = isKP;
    }
    /// <summary>
    /// The empty override means a HintKP click never turns the hint off or walks the links.
    /// </summary>
    public override void OnMouseDown()
    {

    }
}
