/*
 * Runs the click on a scene object in a hidden-object level. The click turns off this object's
 * collider, turns on a zone collider, plays an opening animation, and shows or hides lists of
 * pickItemHog items. Each change is saved through SaveProfile under a key made of GUIHog's type
 * string, an underscore and the loaded level name. GUIHog's type decides which pair of item lists
 * is used. CheckKP decides whether the object responds while the KP panel rules apply.
 */
using UnityEngine;
using System.Collections.Generic;
using static CoreGame;

public class ActionHog : MonoBehaviour 
{
    public Animator animator;
    private bool state;
    /// <summary>
    /// Any keeps the object in every variant. First and Second are compared by name with the string
    /// GUIHog.Type_HOG.
    /// </summary>
    public enum Type_HOG { Any, First, Second }
    public Type_HOG type_hog;
    public string openClip;
    public string openMainClip;
    /// <summary>
    /// Shown (Activaited) and hidden (Diactivaited) on click when GUIHog reports First. The Second
    /// lists below are used for every other value.
    /// </summary>
    public List<pickItemHog> Activaited;
    public List<pickItemHog> Diactivaited;

    public List<pickItemHog> ActivaitedSecond;
    public List<pickItemHog> DiactivaitedSecond;


    public Collider2D zoneActivvation;

    public bool State
    {
        get
        {
            return state;
        }
        set
        {
            state = value;
        }
    }
    void Start()
    {
        // Example: type_hog is Second and GUIHog.Type_HOG is "First", so the object is deactivated
        // for this level.
        if (type_hog != Type_HOG.Any && Camera.main.GetComponent<GUIHog>().Type_HOG != type_hog.ToString())
            gameObject.SetActive(false);
    }
    
    public void OnMouseDown()
    {
        GetComponent<Collider2D>().enabled = false;
        SaveProfile.SaveXML(this.name,WriteAndReadXML.Parametrs.ColliderOff, Camera.main.GetComponent<GUIHog>().Type_HOG + "_" + Application.loadedLevelName);
        zoneActivvation.enabled = true;
        SaveProfile.SaveXML(zoneActivvation.name, WriteAndReadXML.Parametrs.ColliderOn, Camera.main.GetComponent<GUIHog>().Type_HOG + "_" + Application.loadedLevelName);
        // FullBlock's collider stays on while the animation plays. The handler added to
        // AnimatorEdit.OnClicked turns it off again.
        GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = true;
        AnimatorEdit.OnClicked += delegate () { GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = false; };
        StartCoroutine(AnimatorEdit.FinishAnimation(animator.transform, openClip));
        // The saved state is openMainClip, not openClip, so a reload restores the clip named
        // there.
        SaveProfile.SaveAnimationState(animator.name, openMainClip, Camera.main.GetComponent<GUIHog>().Type_HOG + "_" + Application.loadedLevelName);

        List<pickItemHog> A, D;

        // Any value other than "First" falls through to the Second lists.
        if(Camera.main.GetComponent<GUIHog>().Type_HOG == Type_HOG.First.ToString())
        {
            A = Activaited;
            D = Diactivaited;
        }
        else
        {
            A = ActivaitedSecond;
            D = DiactivaitedSecond;
        }
        
        foreach (pickItemHog p in A)
        {
            // Null entries are skipped in both loops.
            if (p != null)
            {
                p.ShowObject = true;
                SaveProfile.SaveParam(p.transform.name, "pickItemHog", "ShowObject", true, Camera.main.GetComponent<GUIHog>().Type_HOG + "_" + Application.loadedLevelName);
            }
        }
        bool isHint = false;
        foreach (pickItemHog p in D)
        {
            if (p != null)
            {
                // The item named h_2_1_13 is hidden only while its Ready flag is false. Every
                // other item is hidden unconditionally.
                if (p.name == "h_2_1_13")
                {
                    if (!p.Ready)
                    {
                        p.ShowObject = false;
                        isHint = true;
                        SaveProfile.SaveParam(p.transform.name, "pickItemHog", "ShowObject", false, Camera.main.GetComponent<GUIHog>().Type_HOG + "_" + Application.loadedLevelName);
                    }
                }
                else
                {
                    p.ShowObject = false;
                    isHint = true;
                    SaveProfile.SaveParam(p.transform.name, "pickItemHog", "ShowObject", false, Camera.main.GetComponent<GUIHog>().Type_HOG + "_" + Application.loadedLevelName);
                }
            }
        }
        // isHint is true if at least one item was hidden. In that case the zone's hint is made
        // active and ready.
        if (isHint)
            zoneActivvation.GetComponent<HintInScene>().SetActive(true, true);
        GetComponent<HintInScene>().SetActive(false, false);
        Camera.main.GetComponent<GUIHog>().UpdateItems();

    }
    /// <summary>
    /// Returns true when the KP panel is closed and this hint is not bound to KP. Otherwise it
    /// returns true only if this component is one of the ActionHog children of the current KP
    /// object, and false when there is no current KP.
    /// </summary>
    public bool CheckKP()
    {
        if(!GlobalConstant._KPopened && ! GetComponent<HintInScene>().KP)
            return true;
        if (KP_action.currKP != null)
        {
            foreach (ActionHog ah in KP_action.currKP.KP.GetComponentsInChildren<ActionHog>())
            {
                if (ah == this)
                {
                    return true;
                }
            }
            return false;
        }
        else
            return false;
    }
}
