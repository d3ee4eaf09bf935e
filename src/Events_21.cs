/*
 * Hooks the pick event of four scene items so that picking each one hides or deactivates a
 * matching scene object. Items missing from the scene are skipped, since GameObject.Find then
 * returns null. Each handler starts a coroutine by name that waits one frame before acting. Only
 * molotok and cherep record their change through SaveXML, while Z3 and Z4 deactivate objects
 * without saving.
 */
using UnityEngine;
using System.Collections;

public class Events_21 :MonoBehaviour
{
    void Start()
    {
        GameObject tMolotok = GameObject.Find("i21_molotok");
        if (tMolotok != null)
        {
            tMolotok.GetComponent<PickItem>().eventPick += delegate
            {
                StartCoroutine("Z1");
            };
        }
        
        GameObject tSkull = GameObject.Find("i21_skull");
        if (tSkull != null)
        {
            tSkull.GetComponent<PickItem>().eventPick += delegate
            {
                StartCoroutine("Z2");
            };
        }

        GameObject tDolot = GameObject.Find("i21_doloto");
        if (tDolot != null)
        {
            tDolot.GetComponent<PickItem>().eventPick += delegate
            {
                StartCoroutine("Z3");
            };
        }
        
        GameObject tDiamond = GameObject.Find("i21_diamond");
        if (tDiamond != null)
        {
            tDiamond.GetComponent<PickItem>().eventPick += delegate
            {
                StartCoroutine("Z4");
            };
        }
        
    }
	
	
	IEnumerator Z1()
	{
	yield return null;
	
	GameObject.Find ("molotok").GetComponent<SpriteRenderer>().enabled = false;
	CoreGame.SaveProfile.SaveXML("molotok", "SpriteOff", Application.loadedLevelName);
	}
	
	IEnumerator Z2()
	{
	yield return null;	
	
	GameObject.Find ("cherep").GetComponent<SpriteRenderer>().enabled = false;
	CoreGame.SaveProfile.SaveXML("cherep", "SpriteOff", Application.loadedLevelName);
	}
	
	/// <summary>
	/// i21_doloto becomes pickable only after Stonethrow2 enables its collider.
	/// </summary>
	IEnumerator Z3()
	{
	yield return null;	
	
	GameObject.Find("lom_ypal_kp").SetActive(false);
	}
	
	IEnumerator Z4()
	{
	yield return null;	
	
	GameObject.Find("almaz_obj").SetActive(false);
	}
}
