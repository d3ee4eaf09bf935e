/*
 * After a click, waits two frames and then checks every HintInScene. If none is both Ready and in
 * State, the lab-table hint for scene34 is saved as off.
 */
using UnityEngine;
using System.Collections;

public class TableScene34 : MonoBehaviour
{
    void OnMouseDown()
    {
        StartCoroutine("waitFrame");
    }

    IEnumerator waitFrame()
    {
        // The two-frame wait gives other handlers of the same click time to update the hint
        // states.
        for (int i = 0; i < 2; i++)
        {
            yield return null;
        }
        bool checl = true;
        foreach (HintInScene his in Object.FindObjectsOfType<HintInScene>())
        {
            if (his.Ready && his.State )
            {
                // A single ready, active hint is enough to skip the save.
                checl = false;
            }
        }
        if(checl==true)
        {
            CoreGame.SaveProfile.SaveHint("zone_KP_labtable", false, false, 0, "scene34");
        }
    }
}
