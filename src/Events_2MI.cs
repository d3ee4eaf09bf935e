/*
 * Watches the PickItem on the Complete_Game object. When it is picked, two entries are saved for
 * scene03; when it reports endMove, scene03 is loaded. Each action waits one frame first.
 */
using UnityEngine;
using System.Collections;

public class Events_2MI : MonoBehaviour
{
  void Start()
  {
    GameObject item = GameObject.Find("Complete_Game");
    if (item != null)
    {
      item.GetComponent<PickItem>().eventPick += () =>
      {
        StartCoroutine("Z1");
      };

      item.GetComponent<PickItem>().endMove += () =>
      {
        StartCoroutine("Z2");
      };
    }
  }
  IEnumerator Z1()
  {
    yield return null;
    CoreGame.SaveProfile.SaveXML("zone_MI", "scene03");
    CoreGame.SaveProfile.SaveXML("a03_bymerang", "scene03");
  }
  IEnumerator Z2()
  {
    yield return null;
    Application.LoadLevel("scene03");
  }
}
