/*
 * Draws the connecting lines between child objects and tests whether its clamps have reached their
 * goal hooks. Start gathers the LineRenderer of every child except the last, Update links each
 * child i to child i-2, and Check shows SpriteRender only when every clamp's hook is listed in
 * Finish.
 */
using UnityEngine;
using System.Collections.Generic;

public class Lines : MonoBehaviour {

    private List<LineRenderer> LR = new List<LineRenderer>();
    public GameObject SpriteRender;
    public List<Hookup> Finish = new List<Hookup>();

    void Start() {
        for (int i = 0; i < transform.childCount - 1; i++) {
            LR.Add(transform.GetChild(i).GetComponent<LineRenderer>());
            LR[i].SetWidth(0.08f, 0.08f);
            LR[i].SetVertexCount(2);
        }
    }

    void Update() {
        // Draws at depth 0.5; the two loops below redraw indices 2 to 9 and 92 to 99 at depth 0.7.
        for (int i = 2; i < LR.Count; i++) {
            LR[i].SetPosition(0, new Vector3(LR[i].transform.position.x, LR[i].transform.position.y, 0.5f));
            LR[i].SetPosition(1, new Vector3(LR[i-2].transform.position.x, LR[i - 2].transform.position.y, 0.5f));
        }
        for (int i = 2; i < 10; i++) {
            LR[i].SetPosition(0, new Vector3(LR[i].transform.position.x, LR[i].transform.position.y, 0.7f));
            LR[i].SetPosition(1, new Vector3(LR[i - 2].transform.position.x, LR[i - 2].transform.position.y, 0.7f));
        }
        for (int i = 92; i < 100; i++) {
            LR[i].SetPosition(0, new Vector3(LR[i].transform.position.x, LR[i].transform.position.y, 0.7f));
            LR[i].SetPosition(1, new Vector3(LR[i - 2].transform.position.x, LR[i - 2].transform.position.y, 0.7f));
        }
    }

    /// <summary>
    /// Hookup calls this on every Lines without stopping early, so each indicator sprite is
    /// refreshed.
    /// </summary>
    public bool Check() {
        bool can = true;
        foreach (var item in GetComponentsInChildren<Clamp>()) {
            if (!Finish.Contains(item.hook)) {
                can = false;
            }
        }
        SpriteRender.GetComponent<SpriteRenderer>().enabled = can;
        return can;
    }
}
