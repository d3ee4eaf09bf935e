/*
 * On click, plays a short zoom-and-fade transition, then either runs a supplied close callback or
 * loads the scene named by scenesName. Start caches the "FullBlock" renderer, which the coroutine
 * fades in while enabling its collider, scaling "Background" up and sliding it toward the clicked
 * object's mirrored position. The camera's size and position are restored before the switch, and
 * an exception from the callback path falls back to loading the scene.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class Perexod : MonoBehaviour {

    SpriteRenderer sr;

    public string scenesName;

    /// <summary>
    /// When set, it runs once in place of loading a scene and is then cleared.
    /// </summary>
    public WindowPickItem.CloseMove CloseScenes;

    void Start()
    {
        sr = GameObject.Find("FullBlock").GetComponent<SpriteRenderer>();
    }

    // Update is called once per frame
    void Update()
    {
    }

    public void OnMouseDown()
    {
        StartCoroutine("MoveCamera");
    }

    IEnumerator MoveCamera()
    {
        if(GlobalMap.GM.GetLocations(scenesName)!=null)
            GlobalMap.GM.CurrentLocation = GlobalMap.GM.GetLocations(scenesName);
        //Delete animation~
        foreach (var ao in FindObjectsOfType<AnimationObject>())
        {
            if (ao!=null)
            {
                if (ao.Delete)
                    Destroy(ao.gameObject);
            }
        }
        Vector3 mainPos = Camera.main.transform.position;
        Vector3 To = new Vector3(-transform.position.x, -transform.position.y, 0);
        GameObject back = GameObject.Find("Background");
        float ort = Camera.main.orthographicSize;
        GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = true;
        float i = 0;
        // i rises by 2*deltaTime, so the loop lasts about half a second: at 60 fps, about 30
        // frames, ending with the background near 1.5x scale.
        while (i < 1)
        {
            i += 2 * Time.deltaTime;
            back.transform.localScale = new Vector3(1 + i / 2, 1 + i / 2, 1);
            sr.color = new Color(i, i, i, i);
            if (Mathf.Abs(To.x) > 2f)
            {
                back.transform.position = Vector3.MoveTowards(back.transform.position, To, 3f * Time.deltaTime);
            }
            // When both offsets exceed 2, the background moves twice per frame, up to 5 units per
            // second.
            if (Mathf.Abs(To.y) > 2f)
            {
                back.transform.position = Vector3.MoveTowards(back.transform.position, To, 2f * Time.deltaTime);
            }
            yield return null;
        }
        Camera.main.orthographicSize = ort;
        Camera.main.transform.position = mainPos;
        try
        {
            if (CloseScenes != null)
            {
                CloseScenes();
                CloseScenes = null;
            }
            else
            {
                CursorChange.Cursor.SC = CursorChange.StateCursor.Default;
                Application.LoadLevel(scenesName);
            }
        }
        catch
        {
            CursorChange.Cursor.SC = CursorChange.StateCursor.Default;
            Application.LoadLevel(scenesName);
        }
    }
}
