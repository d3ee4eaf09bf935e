/*
 * Once i21mi_fang exists, picking it hides kluk and saves zone_MI for scene21, and the end of its
 * move loads scene21; each coroutine first waits one frame.
 */
using System.Collections;
using UnityEngine;

public class Events_09MI : MonoBehaviour
{
	void Start()
	{
        GameObject pick = GameObject.Find("i21mi_fang");
        if (pick != null)
        {
            pick.GetComponent<PickItem>().eventPick += delegate 
            {
                StartCoroutine("Z1");
            };
            pick.GetComponent<PickItem>().endMove += delegate
            {
                StartCoroutine("Z2");
            };
        }
	}

    IEnumerator Z1()
    {
        yield return null;
        GameObject.Find("kluk").SetActive(false);
        CoreGame.SaveProfile.SaveXML("zone_MI", "scene21");
    }

    IEnumerator Z2()
    {
        yield return null;
        Application.LoadLevel("scene21");
    }
}
