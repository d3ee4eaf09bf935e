/*
 * Handles a one-time apply spot built on apply, whose State flag blocks repeat use. A matching
 * held item runs and clears the Apply callback, then sets State and disables the collider. It then
 * shows the sprite or plays the clip, and moves PickItem onto this spot with its collider on and
 * Ready set. GUIHog is refreshed, and every change is saved under the GUIHog type and level key.
 * WaitLoad repeats the move one frame after Start, so an already applied spot places PickItem
 * there again.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using static CoreGame;

public class ApplyHogEdit : apply {

    public string _askHOG;
    public string _askHOG_ID;
    public List<Sprite> ApplyGameObject;
    public GameObject PickItem;
    public bool AnimationClip;
    public Animator animator;
    public string PlayClip;
    public string MainClip;
    public WindowPickItem.CloseMove Apply;

	void Start () 
    {
        _askHOG = CoreGame.WRX.GetStringByID(_askHOG_ID);
        StartCoroutine(WaitLoad());
	}

    void OnMouseDown()
    {
        // Once State is true, every later click goes to the else branch.
        if (!State && Check(player.itemInHand))
        {
            ComplexPick.CP.Clear();
            // Apply runs at most once because it is set to null right after the call.
            if (Apply != null)
            {
                Apply();
                Apply = null;
            }
            State = true;
            GetComponent<Collider2D>().enabled = false;
            SaveProfile.SaveXML(this.name, WriteAndReadXML.Parametrs.ColliderOff, Camera.main.GetComponent<GUIHog>().Type_HOG + "_" + Application.loadedLevelName);
            GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = true;
            SaveProfile.SaveParam(this.name, "ApplyHogEdit", "State", true, Camera.main.GetComponent<GUIHog>().Type_HOG + "_" + Application.loadedLevelName);

            if(!AnimationClip)
            {
                GetComponent<SpriteRenderer>().enabled = true;
                SaveProfile.SaveXML(this.name, WriteAndReadXML.Parametrs.SpriteOn, Camera.main.GetComponent<GUIHog>().Type_HOG + "_" + Application.loadedLevelName);
            }
            else
            {
                AnimatorEdit.OnClicked += delegate () { GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = false; };
                StartCoroutine(AnimatorEdit.FinishAnimation(animator.transform, PlayClip));
                SaveProfile.SaveAnimationState(animator.name, MainClip, Camera.main.GetComponent<GUIHog>().Type_HOG + "_" + Application.loadedLevelName);
            }
            // PickItem becomes clickable at this position, so it is collected from where the item
            // was applied.
            SaveProfile.SaveXML(PickItem.name, WriteAndReadXML.Parametrs.ColliderOn, Camera.main.GetComponent<GUIHog>().Type_HOG + "_" + Application.loadedLevelName);
            PickItem.GetComponent<Collider2D>().enabled = true;
            PickItem.transform.position = this.transform.position;

            // Ready is set before UpdateItems so the refresh sees the item as available.
            PickItem.GetComponent<pickItemHog>().Ready = true;

            Camera.main.GetComponent<GUIHog>().UpdateItems();
            SaveProfile.SaveParam(PickItem.name, "pickItemHog", "Ready", true, Camera.main.GetComponent<GUIHog>().Type_HOG + "_" + Application.loadedLevelName);
        }
        else
            if (PickItem.GetComponent<pickItemHog>().InPanel) 
                Camera.main.GetComponent<Message_script>()._messageContent = _askHOG;
    }
    /// <summary>
    /// Needs an exact match between the held item's name and a sprite name. An empty list always
    /// returns false.
    /// </summary>
    bool Check(string names)
    {
        foreach (Sprite s in ApplyGameObject)
        {
            if (s.name == names)
                return true;
        }
        
        return false;
    }
    /// <summary>
    /// Checks State a frame after Start rather than in Start. If State is false, PickItem stays
    /// where it is.
    /// </summary>
    IEnumerator WaitLoad()
    {
        yield return null;
        if (State == true)
        {
            PickItem.transform.position = this.transform.position;
        }
    }
}
