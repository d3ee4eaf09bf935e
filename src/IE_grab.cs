/*
 * On a left click, turns off its own collider and glides Ruffus_IE toward GUI_diary, then destroys
 * it and opens the zone_dialog_ruf1 dialog; the two save entries are written on every call,
 * whatever the button test gives.
 */
using UnityEngine;
using System.Collections;

public class IE_grab : MonoBehaviour
{
  
    void OnMouseDown()
    {
        if (Input.GetMouseButtonDown(0))
        {
            gameObject.collider2D.enabled = false;
            StartCoroutine(MoveIE());
        }
         
        CoreGame.SaveProfile.SaveXML(transform.name, Application.loadedLevelName);
        CoreGame.SaveProfile.SaveXML("zone_dialog_ruf1", WriteAndReadXML.Parametrs.ColliderOn, Application.loadedLevelName);
    }

    IEnumerator MoveIE()
    {
        while (Vector3.Distance(GameObject.Find("Ruffus_IE").transform.position , GameObject.Find("GUI_diary").transform.position) > 0.1f)
        {
            // Each frame covers 5 × deltaTime of the remaining gap, about 8% at 60 fps, until
            // within 0.1 units.
            GameObject.Find("Ruffus_IE").transform.position = Vector3.Lerp(GameObject.Find("Ruffus_IE").transform.position, GameObject.Find("GUI_diary").transform.position, 5 * Time.deltaTime);
            yield return null;
        }
        
        Destroy(GameObject.Find("Ruffus_IE"));
        GameObject.Find("zone_dialog_ruf1").GetComponent<Dialog>().OnMouseDown();
	
    }
}
