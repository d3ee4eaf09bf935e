/*
 * Lets the player pick one clamp at a time. The selected clamp is kept in the static clamp field
 * and shown open by turning its first child 30 degrees. Hookup then moves it, while the static
 * Move flag blocks new picks.
 */
using UnityEngine;

public class Clamp : MonoBehaviour {

    public static Clamp clamp = null;
    public Hookup hook;
    public static bool Move;

    /// <summary>
    /// Clicking the selected clamp again closes and reopens it, so it stays selected; clicking
    /// another clamp closes the old one first.
    /// </summary>
    private void OnMouseDown() {
        if (!Move) {
            if (clamp == null) {
                clamp = this;
                Open();
                Camera_13.GC.audioComponent.clip = Camera_13.GC.soundClick;
                Camera_13.GC.audioComponent.Play();
            }
            else {
                clamp.Close();
                clamp = this;
                Open();
                Camera_13.GC.audioComponent.clip = Camera_13.GC.soundClick;
                Camera_13.GC.audioComponent.Play();
            }
        }
    }

    private void OnMouseEnter() {
        if (!Move) {
            foreach (var item in GetComponentsInChildren<SpriteRenderer>()) {
                item.material.shader = Shader.Find("Particles/Alpha Blended");
                item.material.SetColor("_TintColor", new Color(0.7f, 0.7f, 0.7f, 1));
            }
        }
    }

    private void OnMouseExit() {
        foreach (var item in GetComponentsInChildren<SpriteRenderer>()) {
            item.material.shader = Shader.Find("Sprites/Default");
            item.material.SetColor("_Color", new Color(1, 1, 1, 1));
        }
    }

    public void Open() {
        transform.GetChild(0).Rotate(0.0f, 0.0f, -30.0f);
        OnMouseExit();
    }

    /// <summary>
    /// Acts on the selected clamp in the static field, not on the instance it is called on, and
    /// clears the selection.
    /// </summary>
    public void Close() {
        clamp.transform.GetChild(0).Rotate(0.0f, 0.0f, 30.0f);
        clamp = null;
    }
    #region тесты
    [ContextMenu("Play")]
    void LinkJoints() {
        for (int i = 1; i < transform.childCount - 1; i++) {
            transform.GetChild(i).GetComponent<HingeJoint>().connectedBody = transform.GetChild(i - 1).GetComponent<Rigidbody>();
        }
    }

    [ContextMenu("Pwqeqwe")]
    void ResetPosition() {
        transform.position = new Vector3(0, 0, 0);
    }
    #endregion
}
