/*
 * Opens the diary on a click when the hand is empty, the diary and pen flags are both set, and
 * neither the map nor the diary is open or opening. It hides the GUI panel, disables the diary GUI
 * collider, raises OpenEvent, fades in the diary and black backdrop, and plays the "open"
 * animation, whose end marks the diary open. While the map is open, a click instead closes the map
 * and queues this handler to run again. Hovering plays the lens over and close animations.
 */
using UnityEngine;
using System.Collections;

public class OpenDiary : MonoBehaviour
{
    public GameObject Diary;
    public Transform BtnClose;
    public static WindowPickItem.CloseMove OpenEvent;

    private Vector3 oldpos;
    Collider2D gui_d;

    void Start()
    {
        gui_d = GameObject.Find("GUI_diary").GetComponent<Collider2D>();
    }

    public void OnMouseDown()
    {
        if (CoreGame.player.itemInHand == string.Empty)
            if (GlobalConstant._dairyYep && GlobalConstant._peroYep)
                if (!GlobalMap.GM.Open && !GlobalMap.GM.Opened && !BaseDiary.BD.open)
                {
                    if (GUI_Panel.gp.enabled)
                    {
                        StartCoroutine(GUI_Panel.gp.MoveDown());
                        GUI_Panel.gp.enabled = false;
                        GUI_Panel.gp.Enabled = false;
                    }
                    
                    gui_d.enabled = false;
                    if (OpenEvent != null)
                        OpenEvent();
                    // Opened stays true while opening runs and is cleared by CompliteOpen, which
                    // also sets open; CloseDiary uses the same pair of flags.
                    BaseDiary.BD.Opened = true;
                    StartCoroutine(ShowDiary());
                    StartCoroutine(ShowBack());
                    // Tells CloseDiary to fade the backdrop out when it closes the diary.
                    BaseDiary.BD.Hide = true;

                    AnimationObject anim = GameObject.Find("diaryClip").AddComponent<AnimationObject>();
                    anim.Delete = false;
                    anim.FinishAnim += CompliteOpen;
                    anim.PlayAnimation("open");
                }

        // This branch and the one above exclude each other, because one needs the map closed and
        // this one needs it open.
        if (GlobalConstant._dairyYep && GlobalConstant._peroYep)
            if (GlobalMap.GM.Open && !GlobalMap.GM.Opened)
            {
                // Queued on CloseMap.CloseEventClear, so this click is handled again when that
                // event is raised.
                CloseMap.CloseEventClear += OnMouseDown;
                FindObjectOfType<CloseMap>().CloseM();
            }
    }

    void OnMouseEnter()
    {
        if (GlobalConstant._dairyYep && GlobalConstant._peroYep)
            if (!GlobalMap.GM.Open && !GlobalMap.GM.Opened)
                GameObject.Find("diaryClip").GetComponent<Animator>().Play("lupa_over");
    }

    void OnMouseExit()
    {
        if (GlobalConstant._dairyYep && GlobalConstant._peroYep)
            if (!BaseDiary.BD.Opened && !BaseDiary.BD.open && !GlobalMap.GM.Open)
                GameObject.Find("diaryClip").GetComponent<Animator>().Play("lupa_close");
    }
    
    void CompliteOpen()
    {
        GameObject.Find("Diary").GetComponent<Collider2D>().enabled = true;
        BaseDiary.BD.Opened = false;
        BaseDiary.BD.open = true;
    }
    
    IEnumerator ShowDiary()
    {
        Diary.transform.position = new Vector3(0.4f, 0.95f, -7.3f);
        // The close button waits at x 3 during the fade and then slides back to its saved position
        // over 0.5 s.
        oldpos = BtnClose.position;
        BtnClose.position = new Vector3(3, BtnClose.position.y, BtnClose.position.z);

        var SR = new System.Collections.Generic.List<SpriteRenderer>();
        var TM = new System.Collections.Generic.List<TextMesh>();
        
        foreach (SpriteRenderer sp in Diary.GetComponentsInChildren<SpriteRenderer>())
            if (sp.enabled)
                SR.Add(sp);
        foreach (MeshRenderer tm in Diary.GetComponentsInChildren<MeshRenderer>())
            if (tm.enabled)
                TM.Add(tm.GetComponent<TextMesh>());
        
        // Alpha rises by 4 per second, about 0.25 s; only renderers that are already enabled are
        // faded in.
        float i = 0;
        while (i < 1)
        {
            i += 4 * Time.deltaTime;
            foreach (SpriteRenderer col in SR)
                col.color = new Color(col.color.r, col.color.g, col.color.b, i);
            foreach (TextMesh col in TM)
                col.color = new Color(col.color.r, col.color.g, col.color.b, i);
            yield return null;
        }
        
        iTween.MoveTo(BtnClose.gameObject, iTween.Hash("position", oldpos,
            "time", 0.5f, "easetype", iTween.EaseType.linear));
    }
    
    public IEnumerator ShowBack()
    {
        SpriteRenderer sr = GameObject.Find("BlackPanel").GetComponent<SpriteRenderer>();
        sr.enabled = true;
        float i = 0f;
        // Alpha rises by 2 per second to at least 0.6, taking about 0.3 s.
        while (i < 0.6f)
        {
            i += Time.deltaTime * 2;
            sr.color = new Color(255, 255, 255, i);
            yield return null;
        }
    }
    
    public IEnumerator HideBack()
    {
        SpriteRenderer sr = GameObject.Find("BlackPanel").GetComponent<SpriteRenderer>();
        // Starts from the panel's current alpha and stops once it reaches 0.05 or less; the panel
        // stays enabled.
        float i = sr.color.a;
        while (i > 0.05f)
        {
            i -= Time.deltaTime * 2f;
            sr.color = new Color(255, 255, 255, i);
            yield return null;
        }
    }
}
