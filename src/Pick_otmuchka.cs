/*
 * Waits for the PickItem on iMG01_otmuchka, and one frame after it is picked destroys the
 * otmuchka_MI object.
 */
using UnityEngine;
using System.Collections;

public class Pick_otmuchka : MonoBehaviour 
{
  void Start()
  {
    GameObject item = GameObject.Find("iMG01_otmuchka");
    if (item != null)
    {
      item.GetComponent<PickItem>().eventPick += () =>
      {
        StartCoroutine("Z1");
      };
    }
  }

  IEnumerator Z1()
  {
    yield return null;
    Destroy(GameObject.Find("otmuchka_MI"));
  }
}
