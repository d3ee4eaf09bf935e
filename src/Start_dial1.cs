/*
 * When the KP of zone_KP_falldude opens, this object starts its dialogue one frame later and turns
 * off its scene hint.
 */
using UnityEngine;
using System.Collections;

public class Start_dial1 : MonoBehaviour
{
    void Start()
    {
        GameObject g = GameObject.Find("zone_KP_falldude");
        if (g != null)
        {
            g.GetComponent<KP_action>().eventOpenKP += () =>
            {
                StartCoroutine("Z1");
            };
        }
    }

    IEnumerator Z1()
    {
        // The wait pushes the dialogue to the frame after the open event.
        yield return null;
        GetComponent<Dialog>().OnMouseDown();
        GetComponent<HintInScene>().SetActive(false, false);
    }
}
