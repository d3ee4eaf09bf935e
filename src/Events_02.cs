/*
 * Hooks the eventPick events of four pickable objects when the scene starts, each to its own
 * coroutine: i02_magnit runs Z1, i02_bootle1 runs Z2, i02_prostun_11 runs Z3 and i02_fenix runs
 * Z4. Each coroutine waits one frame, then hides or destroys related scene objects and writes the
 * same change to the profile. A name that is not found is skipped, so it does not stop the
 * remaining hooks.
 */
using UnityEngine;
using System.Collections;

public class Events_02 : MonoBehaviour {
	// Use this for initialization
    void Start()
    {
        GameObject obj = GameObject.Find("i02_magnit");
        // GameObject.Find returns null when no active object has this name; the check avoids a
        // NullReferenceException on the next line.
        if (obj != null)
        {
            obj.GetComponent<PickItem>().eventPick += delegate
            {                
                // Started by method name, so a renamed coroutine fails only at runtime.
                StartCoroutine("Z1");
            };
        }
        obj = GameObject.Find("i02_bootle1");
        if (obj != null)
        {
            obj.GetComponent<PickItem>().eventPick += delegate
            {
                StartCoroutine("Z2");
            };
        }
        obj = GameObject.Find("i02_prostun_11");
        if (obj != null)
        {
            obj.GetComponent<PickItem>().eventPick += delegate
            {
                StartCoroutine("Z3");
            };
        }
        obj = GameObject.Find("i02_fenix");
        if (obj != null)
        {
            obj.GetComponent<PickItem>().eventPick += delegate
            {
                StartCoroutine("Z4");
            };
        }
    }

    IEnumerator Z1()
    {
        // Defers the rest to the next frame, after the code that raised eventPick has returned.
        yield return null;
        GameObject.Find("a02_magmain").GetComponent<SpriteRenderer>().enabled = false;
        CoreGame.SaveProfile.SaveXML("a02_magmain", "SpriteOff", Application.loadedLevelName);
    }

    IEnumerator Z2()
    {
        yield return null;
        GameObject.Find("i02_bootle").GetComponent<SpriteRenderer>().enabled = false;
        CoreGame.SaveProfile.SaveXML("i02_bootle", "SpriteOff", Application.loadedLevelName);
        GameObject.Find("shadow_kp").GetComponent<SpriteRenderer>().enabled = false;
        CoreGame.SaveProfile.SaveXML("shadow_kp", "SpriteOff", Application.loadedLevelName);
    }

    IEnumerator Z3()
    {
        yield return null;
        GameObject.Find("i02_prostun_1").GetComponent<SpriteRenderer>().enabled = false;
        CoreGame.SaveProfile.SaveXML("i02_prostun_1", "SpriteOff", Application.loadedLevelName);
        GameObject.Find("a02_prost_main").GetComponent<SpriteRenderer>().enabled = false;
        CoreGame.SaveProfile.SaveXML("a02_prost_main", "SpriteOff", Application.loadedLevelName);

        
    }

    IEnumerator Z4()
    {
        yield return null;
        // Unlike the other coroutines, these two records target scene01 rather than the loaded
        // level name.
        CoreGame.SaveProfile.SaveAnimationState("hog", "hog_on", "scene01");
        CoreGame.SaveProfile.SaveXML("zone_HOG", "Collider", "scene01");
        Destroy(GameObject.Find("fenix1"));
        CoreGame.SaveProfile.SaveXML("fenix1", Application.loadedLevelName);
        Destroy(GameObject.Find("fenix"));
        CoreGame.SaveProfile.SaveXML("fenix", Application.loadedLevelName);
    }
}
