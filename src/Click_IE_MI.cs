/*
 * A click on this object starts Z1, which waits one frame and then disables zone_MI_IE's collider.
 * Z1 also saves entries for the loaded level and for scene14, enables the FullBlock collider,
 * starts the MI_result animation and registers Z2 on AnimatorEdit.OnClicked. Z2 unsubscribes
 * itself, resets the cursor and calls PreviusSceneGame.OnMouseDown. Separately, a pick on
 * zone_MI_IE deactivates the object named ie through Z3.
 */
using UnityEngine;
using System.Collections;
using static CoreGame;

public class Click_IE_MI:MonoBehaviour
{
    void Start()
    {
        GameObject zone_IE_MI = GameObject.Find("zone_MI_IE");
        zone_IE_MI.GetComponent<EventPick>().pick += delegate()
            {
            StartCoroutine("Z3");
        };

    }

    void OnMouseDown()
    {
        // Coroutines here are started by name, so renaming Z1 or Z3 breaks the call only at run
        // time.
        StartCoroutine("Z1");
    }

    IEnumerator Z1()
    {
        yield return null;
        GameObject.Find("zone_MI_IE").GetComponent<UnityEngine.Collider2D>().enabled = false ;
        SaveProfile.SaveXML("ie_MI_15", Application.loadedLevelName);
        SaveProfile.SaveXML("zone_MI_IE", Application.loadedLevelName);
        SaveProfile.SaveXML("zona_bog2","scene14");
        SaveProfile.SaveXML("zona_bog3","Collider","scene14");
        SaveProfile.SaveXML("zone_MI","scene14");
        SaveProfile.SaveXML("zona_dialog2","Collider","scene14");
        GameObject.Find("FullBlock").GetComponent<UnityEngine.Collider2D>().enabled = true;
        AnimatorEdit.OnClicked += Z2;
        CG.StartCoroutine(AnimatorEdit.FinishAnimation(GameObject.Find("MI_result").transform, "lokaciya_proyavilasya"));
        GameObject.Find("IE_05").SetActive(false);
    }
    void Z2()
    {
        GameObject.Find("FullBlock").GetComponent<UnityEngine.Collider2D>().enabled = false;
        AnimatorEdit.OnClicked -= Z2;
        CursorChange.Cursor.SC = CursorChange.StateCursor.Default;
        GameObject.FindObjectOfType<PreviusSceneGame>().OnMouseDown();
        // FullBlock's collider is enabled again after PreviusSceneGame.OnMouseDown, so Z2 leaves
        // it enabled.
        GameObject.Find("FullBlock").GetComponent<UnityEngine.Collider2D>().enabled = true;
    }

    IEnumerator Z3()
    {
        yield return null;
        GameObject.Find("ie").SetActive(false);
    }
}
