/*
 * Handles a click zone that accepts a held item. If the player's item matches the sprite name of
 * any object in ApplyGameObject, the zone clears ComplexPick, disables itself, and either shows
 * its own sprite or plays an animation. Each step is saved with the GUIHog type and level key, and
 * the hints in ApplyHints are switched on. Any other click puts _askHOG into the message script.
 * CheckKP follows the same KP rule as ActionHog.
 */
using UnityEngine;
using System.Collections.Generic;
using static CoreGame;

public class ActivationZone : MonoBehaviour {

    public string _askHOG;
    public string _askHOG_ID;
    public List<GameObject> ApplyGameObject;
    public List<GameObject> ApplyHints;
    public bool AnimationClip;
    public Animator animator;
    public string PlayClip;
    public string MainClip;
    void Start()
    {
        // The inspector value of _askHOG is replaced at Start by the string looked up for
        // _askHOG_ID.
        _askHOG = CoreGame.WRX.GetStringByID(_askHOG_ID);
    }
    void OnMouseDown()
    {
        // An empty hand skips Check and goes straight to the message branch.
        if (player.itemInHand != string.Empty && Check(player.itemInHand))
        {
            ComplexPick.CP.Clear();
            GetComponent<Collider2D>().enabled = false;
            SaveProfile.SaveXML(this.name, WriteAndReadXML.Parametrs.ColliderOff, Camera.main.GetComponent<GUIHog>().Type_HOG+"_"+Application.loadedLevelName);
            GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = true;
            // When AnimationClip is false, the sprite renderer is enabled and SpriteOn is saved.
            // When it is true, PlayClip plays and MainClip is saved as the state to restore.
            if (!AnimationClip)
            {
                GetComponent<SpriteRenderer>().enabled = true;
                SaveProfile.SaveXML(this.name, WriteAndReadXML.Parametrs.SpriteOn, Camera.main.GetComponent<GUIHog>().Type_HOG + "_" + Application.loadedLevelName);
            }
            else
            {
                AnimatorEdit.OnClicked += delegate () 
                { 
                    GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = false; 
                };
                StartCoroutine(AnimatorEdit.FinishAnimation(animator.transform, PlayClip));

                SaveProfile.SaveAnimationState(animator.name, MainClip, Camera.main.GetComponent<GUIHog>().Type_HOG + "_" + Application.loadedLevelName);
            }
            GetComponent<HintInScene>().SetActive(false, false);
            foreach (GameObject h in ApplyHints)
                h.GetComponent<HintInScene>().SetActive(true, true);
        }
        else
        {
            Camera.main.GetComponent<Message_script>()._messageContent = _askHOG;
        }
    }
    /// <summary>
    /// Compares names with each object's sprite name. An object without a SpriteRenderer or sprite
    /// throws, the empty catch swallows the error, and the object counts as no match. An empty list
    /// gives false.
    /// </summary>
    bool Check(string names)
    {
        foreach (GameObject go in ApplyGameObject)
        {
            try
            {
                if (go.GetComponent<SpriteRenderer>().sprite.name == names)
                    return true;
            }
            catch { }
        }

        return false;
    }
    /// <summary>
    /// True when the KP panel is closed and the hint is not KP-bound. Otherwise true only if this
    /// zone is under the current KP object.
    /// </summary>
    public bool CheckKP()
    {
        if (!GlobalConstant._KPopened && !GetComponent<HintInScene>().KP)
            return true;
        if (KP_action.currKP != null)
        {
            foreach (ActivationZone ah in KP_action.currKP.KP.GetComponentsInChildren<ActivationZone>())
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
