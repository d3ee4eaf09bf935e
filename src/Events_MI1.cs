/*
 * If the named clip exists, its pick event hides otmuchka_MI one frame later and saves zone_MI_1
 * for scene02. Its end-of-move event loads scene02 a frame later.
 */
using UnityEngine;
using System.Collections;

public class Events_MI1 : MonoBehaviour
{
    void Start()
    {
        GameObject clip = GameObject.Find("iMG01_otmuchka");
        if (clip != null)
        {
            clip.GetComponent<PickItem>().eventPick +=
                () => StartCoroutine("Z1");
            clip.GetComponent<PickItem>().endMove +=
                () => StartCoroutine("Z2");
        }
    }
    
    IEnumerator Z1()
    {
        yield return null;
        
        GameObject.Find("otmuchka_MI").SetActive(false);
        CoreGame.SaveProfile.SaveXML("zone_MI_1", "scene02");

    }
    
    IEnumerator Z2()
    {
        yield return null;
        UnityEngine.Application.LoadLevel("scene02");
        
    }
}
