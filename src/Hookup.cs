/*
 * A hook point that a selected clamp can be moved to. A click starts a one-second linear iTween
 * move of the clamp's parent. The AAA callback then attaches the clamp, clears the selection and
 * completes the puzzle once every Lines object reports its clamps in place.
 */
using UnityEngine;

public class Hookup : MonoBehaviour {

    public Clamp clamp;

    void OnMouseDown() {
        if (clamp == null && Clamp.clamp != null && !Clamp.Move) {
            Clamp.Move = true;
            Clamp.clamp.hook.clamp = null;
            clamp = Clamp.clamp;
            // Keeps the parent's own z, so only x and y change.
            Vector3 newpos = new Vector3(transform.position.x, transform.position.y, Clamp.clamp.transform.parent.position.z);
            iTween.MoveTo(Clamp.clamp.transform.parent.gameObject, iTween.Hash("position", newpos, "time", 1.0f, "easetype", iTween.EaseType.linear, "oncomplete", "AAA", "oncompletetarget", this.gameObject));
            Camera_13.GC.audioComponent.clip = Camera_13.GC.soundMove;
            Camera_13.GC.audioComponent.Play();
        }
        
    }

    private void AAA() {
        Clamp.clamp.hook = this;
        Clamp.clamp.Close();
        Clamp.clamp = null;
        Clamp.Move = false;
        Camera_13.GC.audioComponent.clip = Camera_13.GC.soundClick;
        Camera_13.GC.audioComponent.Play();
        bool can = true;
        foreach (Lines item in FindObjectsOfType(typeof(Lines))) {
            if (!item.Check()) {
                can = false;
            }
        }
        if (can) {
            Camera_13.GC.CompliteGame();
        }
    }
}
