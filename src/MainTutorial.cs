/*
 * Base behaviour for the tutorial tips: each tip has a localized text, an arrow child and a
 * collider, and OnGUI draws a framed box with skip and close buttons. Setting ShowTutorial saves
 * the flag and, on true, runs the subclass's Calculation to lay out the box, then MoveArrow and
 * LoadScenes ten frames later. Update and OnGUI show the tip only while tutorials are on, no diary
 * or map is open or opening, the scene is not MainMenu and KP matches whether a KP is open.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class MainTutorial : MonoBehaviour
{
    // Состояние туториала
    public bool ShowTutorial
    {
        get { return showTutor; }
        // On false the tip is stored through SaveXML; on true the layout is rebuilt and the arrow
        // started. Calculation runs on each switch to true, so handlers it subscribes are added
        // once per showing. If SaveParam throws, the exception is swallowed and neither branch
        // below runs.
        set
        {
            showTutor = value;

            // The collider follows the value only while tutorials are on, no diary or map is open or
            // opening and this is not the main menu; the next line still turns it off on hide then.
            if (GlobalConstant.Tutorial && (!BaseDiary.BD.open && !BaseDiary.BD.Opened && !GlobalMap.GM.Open && !GlobalMap.GM.Opened && Application.loadedLevelName != "MainMenu")) { GetComponent<Collider2D>().enabled = value; }
            if (!ShowTutorial && (!BaseDiary.BD.open && !BaseDiary.BD.Opened && !GlobalMap.GM.Open && !GlobalMap.GM.Opened && Application.loadedLevelName != "MainMenu")) { GetComponent<Collider2D>().enabled = false; }
            
            try
            {
                CoreGame.SaveProfile.SaveParam(name, GetType().ToString(), "ShowTutorial", value, Application.loadedLevelName);
          
                if (!value)
                {
                    CoreGame.SaveProfile.SaveXML(name, Application.loadedLevelName);
                }
                else
                {
                    Calculation();
                    StartCoroutine(WaitFrame());
                }
            }
            catch { }
        }
    }

    /// <summary>
    /// Key passed to CoreGame.WRX in Start to get the text shown in the box.
    /// </summary>
    public string ID_text;

    /// <summary>
    /// Boxes in reference pixels for a 1366-wide screen, set by Calculation; they stay zero until
    /// the tip is first shown.
    /// </summary>
    protected Rect posTutorial;
    protected Rect posTextTurorial;
    protected Rect btnSkip;
    protected Rect posTextSkip;
    protected Rect posExitTutor;
    protected GameObject arrow;
    protected Texture2D back;
    protected string ID;
    protected string propusk;
    protected AudioClip closeTutor;
    protected bool showTutor;

    protected Vector3 scale;

    /// <summary>
    /// Marks a tip that belongs to an open KP; MoveTo, Update and OnGUI compare it with
    /// GlobalConstant._KPopened.
    /// </summary>
    public bool KP;

    /// <summary>
    /// Overrides set the five rectangles and may subscribe to game events; called from the
    /// ShowTutorial setter.
    /// </summary>
    protected virtual void Calculation() { }

    protected virtual void MoveArrow() { }

    protected virtual void Start()
    {
        closeTutor = Resources.Load<AudioClip>("fenroLixSND/kp_snd/tutor_close_snd");
        back = Resources.Load<Texture2D>("Tutorial/ramka");

        ID = CoreGame.WRX.GetStringByID(ID_text);
        propusk = CoreGame.WRX.GetStringByID("Pass");

        // Requires a child named tutor_arrow; FindChild returns null otherwise and this line
        // throws.
        arrow = transform.FindChild("tutor_arrow").gameObject;
    }

    /// <summary>
    /// Hook run together with MoveArrow after the ten-frame wait; empty here.
    /// </summary>
    protected virtual void LoadScenes() { }

    private void Update()
    {
        // A tip with KP set shows only while a KP is open, and one without it only while none is
        // open, in both cases only while no diary or map is open or opening, outside the main menu.
        if (GlobalConstant.Tutorial && ShowTutorial && !KP && !GlobalConstant._KPopened && (!BaseDiary.BD.open && !BaseDiary.BD.Opened && !GlobalMap.GM.Open && !GlobalMap.GM.Opened && Application.loadedLevelName != "MainMenu")  || GlobalConstant.Tutorial && ShowTutorial && KP && GlobalConstant._KPopened && (!BaseDiary.BD.open && !BaseDiary.BD.Opened && !GlobalMap.GM.Open && !GlobalMap.GM.Opened && Application.loadedLevelName != "MainMenu"))
        {
            GetComponent<Collider2D>().enabled = true;
        }
        else
        {
            if (ShowTutorial)
            {
                GetComponent<Collider2D>().enabled = false;
            }
        }
    }

    protected virtual void OnGUI()
    {
        if (GlobalConstant.Tutorial && ShowTutorial && !KP && !GlobalConstant._KPopened && (!BaseDiary.BD.open && !BaseDiary.BD.Opened && !GlobalMap.GM.Open && !GlobalMap.GM.Opened && Application.loadedLevelName != "MainMenu") || GlobalConstant.Tutorial && ShowTutorial && KP && GlobalConstant._KPopened && (!BaseDiary.BD.open && !BaseDiary.BD.Opened && !GlobalMap.GM.Open && !GlobalMap.GM.Opened && Application.loadedLevelName != "MainMenu"))
        {
            GUI.depth = 15;

            // Масштабирование окна
            scale.x = Screen.width * 1 / 1366f;
            scale.y = Screen.width * 1 / 1366f;
            scale.z = 1;
            // Both axes scale by Screen.width / 1366, so the layout keeps its proportions: at 1920
            // wide the factor is about 1.41 and a box at x = 500 is drawn near x = 703.
            Matrix4x4 svMat = GUI.matrix;
            GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, scale);

            GUI.DrawTexture(posTutorial, back);
            GUI.Label(posTextTurorial, ID, CoreGame.gameStyle.TextStyle);
            GUI.Label(posTextSkip, propusk, CoreGame.gameStyle.TextOptionsStyle);
            
            // Close and skip do the same work: hide the tip, switch all tutorials off, play the
            // close sound, store 0 under the profile's _Tutor key and deactivate this object.
            if (GUI.Button(posExitTutor, "", CoreGame.gameStyle.btnCloseTutor))
            {
                ShowTutorial = false;
                GlobalConstant.Tutorial = false;

                // GetComponentInParent searches this object and then its parents; if none has an
                // AudioSource, one is added to the direct parent.
                AudioSource snd = GetComponentInParent<AudioSource>();
                if (snd == null)
                {
                    snd = transform.parent.gameObject.AddComponent<AudioSource>();
                }

                snd.transform.tag = "Action_Snd";
                snd.clip = closeTutor;
                snd.volume = MenuOptions.MO.vol_2;
                snd.Play();

                PlayerPrefs.SetInt(Profile.CurrentName + "_Tutor", 0);
                PlayerPrefs.Save();
                gameObject.SetActive(false);
            }

            if(GUI.Button(btnSkip, "", CoreGame.gameStyle.btnTutorial))
            {
                ShowTutorial = false;
                GlobalConstant.Tutorial = false;
                PlayerPrefs.SetInt(Profile.CurrentName + "_Tutor", 0);

                AudioSource snd = GetComponentInParent<AudioSource>();
                if (snd == null)
                {
                    snd = transform.parent.gameObject.AddComponent<AudioSource>();
                }

                snd.transform.tag = "Action_Snd";
                snd.clip = closeTutor;
                snd.volume = MenuOptions.MO.vol_2;
                snd.Play();

                PlayerPrefs.Save();
                gameObject.SetActive(false);
            }

            // Restored even when a button above has just deactivated this object, since the rest
            // of this OnGUI call still runs.
            GUI.matrix = svMat;
        }
    }

    IEnumerator WaitFrame()
    {
        for (int i = 0; i < 10; i++) { yield return null; }
            MoveArrow(); LoadScenes();
    }

    protected IEnumerator MoveTo(Vector3 pos_1, Vector3 pos_2, Transform gameObejct)
    {
        SpriteRenderer sr = gameObejct.GetComponent<SpriteRenderer>();

        // Moves the arrow toward pos_1 at one unit per second while the tip should be visible and
        // no pause window is shown, otherwise hides and freezes it. Within 0.2 of pos_1 a new
        // MoveTo starts with the ends swapped, so it bounces while the sprite exists: with 0.5
        // offsets the first leg takes about 0.3 s, later legs about 0.6 s.
        while (sr != null && Vector3.Distance(gameObejct.position, pos_1) > 0.2f)
        {
            if (GlobalConstant.Tutorial && ShowTutorial && !MenuPause.MP.ShowWindow && KP == GlobalConstant._KPopened)
            {
                if (!sr.enabled){ sr.enabled = true; }
                gameObejct.position = Vector3.MoveTowards (gameObejct.position, pos_1, 1.0f * Time.deltaTime);
            }
            else
            {
                if (sr.enabled) { sr.enabled = false; }
            }

            yield return null;    
        }
        
        if (sr != null)
        {
            StartCoroutine(MoveTo(pos_2, pos_1, gameObejct));
        }
    }
}
