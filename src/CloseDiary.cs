/*
 * Closes the diary when its close button is released while the diary is open. It clears the open
 * flag at once and fades out the diary's visible sprites and text. If the opener asked for it, it
 * also fades the black backdrop, and it plays the diary clip's "close" animation. When that
 * animation ends, it clears the transition flag, raises the close events, parks the diary off
 * screen and re-enables the diary GUI collider.
 */
using UnityEngine;
using System.Collections;

public class CloseDiary : MonoBehaviour
{
    public GameObject Diary;
    public Sprite Hover;
    public Sprite Main;
    /// <summary>
    /// Set by the enter and exit handlers, so a release closes the diary only while the pointer is
    /// still on the button.
    /// </summary>
    bool onBtn = false;
    public static WindowPickItem.CloseMove CloseEvent;
    public static WindowPickItem.CloseMove CloseEventClear;
    AudioClip audioClip;
    Collider2D gui_d;
        
    void Start()
    {
        audioClip = Resources.Load<AudioClip>("yGameSND/kp_snd/dyary_close_snd");
        gui_d = GameObject.Find("GUI_diary").GetComponent<Collider2D>();
    }

    void OnMouseUp()
    {
        if (BaseDiary.BD.open)
            if (onBtn)
            {
                CloseD();

                AudioSource audio = GetComponent<AudioSource>();
                if (audio != null)
                {
                    audio.clip = audioClip;
                    audio.Play();
                }
            }
    }

    public void CloseD()
    {
        // Cleared before the fades start, so clicks that test this flag (here and in Flipped) stop
        // acting on the diary during the close.
        BaseDiary.BD.open = false;
        StartCoroutine(HideDiary());

        // Hide is set by OpenDiary when it faded the backdrop in; resetting it keeps a second
        // close from fading the backdrop again.
        if (BaseDiary.BD.Hide)
        {
            StartCoroutine(HideBack());
            BaseDiary.BD.Hide = false;
        }

        AnimationObject anim = GameObject.Find("diaryClip").AddComponent<AnimationObject>();
        anim.Delete = false;
        anim.FinishAnim += () =>
        {
            BaseDiary.BD.Opened = false;

            if(CloseEvent != null)
                CloseEvent();

            // The one-shot handlers are called and then nulled, so anything added to
            // CloseEventClear runs on the next close only, while CloseEvent handlers run on every
            // close.
            if (CloseEventClear != null)
            {
                CloseEventClear();
                CloseEventClear = null;
            }

            Diary.transform.position = new Vector3(30f, 30f, -9.3f);
            gui_d.enabled = true;
        };
        anim.PlayAnimation("close");
    }

    void OnMouseEnter()
    {
        onBtn = true;
        if (Hover != null)
            GetComponent<SpriteRenderer>().sprite = Hover;
    }

    void OnMouseExit()
    {
        onBtn = false;
        if (Main != null)
            GetComponent<SpriteRenderer>().sprite = Main;
    }

    IEnumerator HideDiary()
    {
        BaseDiary.BD.Opened = true;
        
        var SR = new System.Collections.Generic.List<SpriteRenderer>();//find sprite in diary
        var TM = new System.Collections.Generic.List<TextMesh>();//find text in diary
        
        foreach (SpriteRenderer sp in Diary.GetComponentsInChildren<SpriteRenderer>())
            if (sp.enabled)
                SR.Add(sp);
        
        foreach (MeshRenderer tm in Diary.GetComponentsInChildren<MeshRenderer>())
            if (tm.enabled)
                TM.Add(tm.GetComponent<TextMesh>());
        
        // Alpha falls by 1.5 per second, so the fade lasts about 0.67 s; only renderers that were
        // enabled when the fade started are faded.
        float i = 1;
        while (i > 0)
        {
            i -= 1.5f * Time.deltaTime;
            foreach (SpriteRenderer col in SR)
                col.color = new Color(col.color.r, col.color.g, col.color.b, i);
            foreach (TextMesh col in TM)
                col.color = new Color(col.color.r, col.color.g, col.color.b, i);
            yield return null;
        }

        // Restores the GUI panel that OpenDiary switched off and moved down.
        if (!GUI_Panel.gp.Enabled)
        {
            GUI_Panel.gp.enabled = true;
            GUI_Panel.gp.Enabled = true;
        }
    }
    
    public IEnumerator HideBack()
    {
        SpriteRenderer sr = GameObject.Find("BlackPanel").GetComponent<SpriteRenderer>();
        float i = 0.6f;
        while (i > 0.05f)
        {
            i -= Time.deltaTime * 2f;
            sr.color = new Color(255, 255, 255, i);
            yield return null;
        }
    }
}
