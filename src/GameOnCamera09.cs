/*
 * Runs a two-stage puzzle. FirstPart pieces are moved between numbered positions by clicking
 * MoveFirst targets, and SecondPart pieces are swapped in pairs. After each move or swap, the
 * moving script calls CheckFirst and CheckSecond, and calls CompliteGame when both pass. The
 * static GC gives those scripts the shared AudioSource and clips, and GlobalConstant.Game_9, set
 * by StartGame_09, gates the caption and cheat key. Completion saves progress and then chains two
 * AnimatorEdit.OnClicked handlers: the fanfare leads to Z1, which plays the door animation, which
 * leads to Z2.
 */
using UnityEngine;
using System.Collections;

public class GameOnCamera09 : MainGame
{
    private static GameOnCamera09 gc;

    public AudioClip soundClick;
    public AudioClip soundSelect;
    public AudioClip soundMove;
    public AudioClip soundSwap;

    public static GameOnCamera09 GC { get { return gc; } set { gc = value; gc.LoadResources(); } }

    // Set in Awake, as LoadGame's OnLevelWasLoaded uses it before Start.
    void Awake()
    {
        GC = this;
    }

    protected override void Start()
    {
        textGame = CoreGame.WRX.GetStringByID("Game_9");
        base.Start();

        // Maps the 1366x768 layout used by the caption rect onto the real screen.
        scale.x = Screen.width / 1366f;
        scale.y = Screen.height / 768f;
        scale.z = 1f;
        textStyle.wordWrap = true;
        textStyle.fontSize = 24;
        textStyle.alignment = TextAnchor.MiddleCenter;

        textStyleShadow.wordWrap = true;
        textStyleShadow.fontSize = 24;
        textStyleShadow.alignment = TextAnchor.MiddleCenter;
    }

    public void LoadResources()
    {
        audioComponent = GameObject.Find("Background").GetComponent<AudioSource>();

        soundClick = Resources.Load<AudioClip>("10_MI/10_mi_snd/select_snd");
        soundSelect = Resources.Load<AudioClip>("10_MI/10_mi_snd/apply_to_start");
        soundSwap = Resources.Load<AudioClip>("10_MI/10_mi_snd/swap_snd");
        soundMove = Resources.Load<AudioClip>("10_MI/10_mi_snd/move_snd");

    }

    protected override void OnGUI()
    {
        if (GlobalConstant.Game_9 && !completeGame)
        {
            scale.x = Screen.width / 1366f;
            scale.y = Screen.height / 768f;
            if (Alpha < 0.9f)
            {
                GUI.color = new Color(Alpha, Alpha, Alpha, Alpha);
            }
            else
            {
                base.OnGUI();

            }
            Matrix4x4 backup = GUI.matrix;
            GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, scale);
            GUI.Label(new Rect(433, 715, 510, 40), textGame, textStyleShadow);
            GUI.Label(new Rect(433, 715, 510, 40), textGame, textStyle);
            GUI.matrix = backup;
            
        }
    }

   
    /// <summary>
    /// Each FirstPart is highlighted in turn for 0.2 s through its own hover handlers. After a 0.2
    /// s pause the SecondParts follow the same way. With n parts in all, the preview takes about
    /// 0.2·(n+1) s.
    /// </summary>
    public IEnumerator Show()
    {
        foreach (FirstPart fp in FindObjectsOfType(typeof(FirstPart)))
        {
            fp.OnMouseEnter();
            yield return new WaitForSeconds(0.2f);
            fp.OnMouseExit();
        }
        yield return new WaitForSeconds(0.2f);
        foreach (SecondPart sp in FindObjectsOfType(typeof(SecondPart)))
        {
            sp.OnMouseEnter();
            yield return new WaitForSeconds(0.2f);
            sp.OnMouseExit();
        }
    }

    
    public void Update()
    {
        if (GameConfig.Cheats && Input.GetKeyDown("p") && GlobalConstant.Game_9 && HintActive && !completeGame)
        { CompliteGame(); }
    }
       
    public bool CheckSecond()
    {
        // Returns true only when no SecondPart is out of its MainSlot. With no SecondPart in the
        // scene it returns true.
        foreach (SecondPart sp in FindObjectsOfType(typeof(SecondPart)))
        {
            if (sp.CurrentSlot != sp.MainSlot)
            {
                return false;
            }
        }
        return true;
    }

    public bool CheckFirst()
    {
        // Same check for FirstPart, comparing CurrentPos with NeedPos.
        foreach (FirstPart fp in FindObjectsOfType(typeof(FirstPart)))
        {
            if (fp.CurrentPos != fp.NeedPos)
            {
                return false;
            }
        }
        return true;
    }

    
    public override void CompliteGame()
    {
        // Clearing Game_9 hides the caption and disables the cheat key.
        GlobalConstant.Game_9 = false;
        completeGame = true;
        GUI_Panel.gp.ShowPanel();

        CoreGame.SaveProfile.SaveXML("i21mi_fang", "Collider", Application.loadedLevelName);
        GameObject.Find("i21mi_fang").GetComponent<HintInScene>().SetActive(true, true);
        CoreGame.SaveProfile.SaveAnimationState("door", "state_open", Application.loadedLevelName);
        // FullBlock's collider stays enabled through both animations and is turned off only in Z2.
        GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = true;
        AnimatorEdit.OnClicked += Z1;
        StartCoroutine(AnimatorEdit.FinishAnimation(GameObject.Find("Fanfar").transform, "win_start"));
        base.CompliteGame();
    }

    void Z1()
    {
        // Z1 removes itself before adding Z2, so the next OnClicked runs only the door step.
        AnimatorEdit.OnClicked -= Z1;
        AnimatorEdit.OnClicked += Z2;
        StartCoroutine(AnimatorEdit.FinishAnimation(GameObject.Find("door").transform, "door_open"));
    }

    void Z2()
    {
        GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = false;
        AnimatorEdit.OnClicked -= Z2;
        GameObject.Find("i21mi_fang").GetComponent<Collider2D>().enabled = true;
        // Removes only this component; the GameObject stays.
        Destroy(this);
    }
 
}
