/*
 * Clicking a direction arrow plays a click sound and starts MoveCamera, a short transition between
 * maze sections. The full-screen FullBlock sprite fades in while the Background grows and may
 * slide. The saved background and camera values are then restored, the current SectioMaze section
 * stops and the neighbor in arrType's direction plays. Last, the block fades out again. Game_08.GM
 * supplies the audio and takes Alpha every frame. A child named "hover" is visible while the
 * pointer is over the arrow.
 */
using UnityEngine;
using System.Collections;

public class Arrows : MonoBehaviour
{
    public enum ArrowsType
    {
        Left,
        Right,
        Top,
        Back
    }

    public ArrowsType arrType;

    private SpriteRenderer sr;

    void Start()
    {
        sr = GameObject.Find("FullBlock").GetComponent<SpriteRenderer>();
    }

    void OnMouseDown()
    {
        StartCoroutine("MoveCamera");
        Game_08.GM.audioComponent.clip = Game_08.GM.soundClick;
        Game_08.GM.audioComponent.Play();
        transform.FindChild("hover").GetComponent<SpriteRenderer>().enabled = false;
    }

    void OnMouseEnter()
    {
        transform.FindChild("hover").GetComponent<SpriteRenderer>().enabled = true;
    }

    void OnMouseExit()
    {
        transform.FindChild("hover").GetComponent<SpriteRenderer>().enabled = false;
    }

    IEnumerator MoveCamera()
    {
        Vector3 mainPos = Camera.main.transform.position;
        
        // Target is the arrow's position mirrored through the origin, so an arrow at (3, -1) gives
        // (-3, 1).
        Vector3 To = new Vector3(-transform.position.x, -transform.position.y, 0f);
        
        GameObject back = GameObject.Find("Background");
        Vector3 mainPosBack = back.transform.position;
        Vector3 backLocalScale = back.transform.localScale;
        float ort = Camera.main.orthographicSize;
        
        // The FullBlock collider stays enabled through both fades and is disabled only after the
        // fade-out finishes.
        GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = true;
        
        float i = 0f;
        while (i < 1f)
        {
            // At 2 per second, i passes 1 after about half a second. Over that time the scale runs
            // from 1 to 1.5, sr goes from clear black to opaque white, and GM.Alpha falls toward
            // 0.
            i += 2f * Time.deltaTime;
            back.transform.localScale = new Vector3(1f + i / 2f, 1f + i / 2f, 1f);
            sr.color = new Color(i, i, i, i);
            
            Game_08.GM.Alpha = 1f - i;
            
            // The background slides at 4 units per second only for arrows more than 2 units from
            // the origin on either axis.
            if (Mathf.Abs(To.x) > 2f || Mathf.Abs(To.y) > 2f)
                back.transform.position = Vector3.MoveTowards(back.transform.position, To, 4f * Time.deltaTime);

            yield return null;
        }

        back.transform.position = mainPosBack;
        back.transform.localScale = backLocalScale;
        Camera.main.orthographicSize = ort;
        Camera.main.transform.position = mainPos;
        
        // Each branch hides the current background and plays one neighbor. SectioMaze.Play removes
        // the collider from the arrows of missing neighbors, so a clickable arrow has a neighbor.
        if (arrType == ArrowsType.Left)
        {
            SectioMaze.sectionMaze.Stop();
            SectioMaze.sectionMaze.Left.Play();
        }
        if (arrType == ArrowsType.Right)
        {
            SectioMaze.sectionMaze.Stop();
            SectioMaze.sectionMaze.Right.Play();
        }
        if (arrType == ArrowsType.Top)
        {
            SectioMaze.sectionMaze.Stop();
            SectioMaze.sectionMaze.Top.Play();
        }
        if (arrType == ArrowsType.Back)
        {
            SectioMaze.sectionMaze.Stop();
            SectioMaze.sectionMaze.Back.Play();
        }

        // Reverse fade: sr clears and Alpha climbs back toward 1 over about half a second.
        i = 1f;
        while (i > 0f)
        {
            i -= Time.deltaTime * 2f;
            Game_08.GM.Alpha = 1f - i;
            sr.color = new Color(i, i, i, i);
            yield return null;
        }
        GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = false;
    }
}
