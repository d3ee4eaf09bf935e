/*
 * Runs the tower mini-game. PartTower pieces are picked and carried along iTween paths onto
 * MainTower slots until each one sits in its numbered tower at its numbered height. The static GC
 * instance supplies the shared AudioSource and clips to the other scripts. GlobalConstant.Game_8,
 * which StartGame_10 sets, gates the caption and the cheat key. On completion, progress is saved
 * and a fanfare plays before PreviusSceneGame's click handler runs.
 */
using UnityEngine;

public class Camera_game_10 : MainGame
{
    private static Camera_game_10 gc;

    //--------------------------------//
    //-----------Свойства-------------//
    //------------------------------//

    public static Camera_game_10 GC { get { return gc; } set { gc = value; gc.LoadResources(); } }

    public AudioClip soundClick;
    public AudioClip soundSelect;
    public AudioClip soundMove;
    public AudioClip soundSwap;

    //--------------------------------//
    //----------Public Methods-------//
    //------------------------------//

    protected override void Start()
    {
        // A move cut short by leaving the game would otherwise block every selection on return.
        MainTower.Move = false;
        textGame = CoreGame.WRX.GetStringByID("Game_10");
        base.Start();
        GC = this;
        // Scale maps a 1366x768 layout onto the real screen. At 1920x1080 it is about 1.406 on
        // both axes.
        scale.x = Screen.width / (float)1366;
        scale.y = Screen.height / (float)768;
        scale.z = 1;
        textStyle.wordWrap = true;
        textStyle.alignment = TextAnchor.MiddleCenter;
        textStyleShadow.wordWrap = true;
        textStyleShadow.alignment = TextAnchor.MiddleCenter;
    }

    public void LoadResources()
    {
        audioComponent = GameObject.Find("Background").GetComponent<AudioSource>();

        soundClick = Resources.Load<AudioClip>("zSND_mi11/select_snd");
        soundSelect = Resources.Load<AudioClip>("zSND_mi11/apply_to_start_snd");
        soundSwap = Resources.Load<AudioClip>("zSND_mi11/swap_snd");
        soundMove = Resources.Load<AudioClip>("zSND_mi11/move_snd");
    }

    protected override void OnGUI()
    {
        if (GlobalConstant.Game_8 && !completeGame)
        {
            scale.x = Screen.width / (float)1366;
            scale.y = Screen.height / (float)768;
            // While Alpha is below 0.9 the caption is tinted by Alpha and the base GUI is skipped.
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

    void Update()
    {
        // Right-click calls the selected part's own click handler. Because that part is the one
        // stored in PartTower.PT, the handler clears the selection and disables the tower
        // colliders.
        if (Input.GetMouseButtonDown(1) && PartTower.PT != null)
        {
            PartTower.PT.OnMouseDown();
        }
        if (GameConfig.Cheats && Input.GetKeyDown("p") && GlobalConstant.Game_8 && HintActive && !completeGame)
        { CompliteGame(); }
    }

    /// <summary>
    /// Действия при завершении игры
    /// </summary>
    public override void CompliteGame()
    {
        Debug.Log("1");
        // Completion shows the HINT4 sprites, hides the HINT1 parts and turns on the Block and
        // FullBlock colliders before the progress is saved.
        foreach (GameObject g in GameObject.FindGameObjectsWithTag("HINT4"))
        {
            g.GetComponent<SpriteRenderer>().enabled = true;
        }
        foreach (GameObject g in GameObject.FindGameObjectsWithTag("HINT1"))
        {
            g.SetActive(false);
        }
        GameObject.Find("Block").GetComponent<Collider2D>().enabled = true;
        completeGame = true;
        GUI_Panel.gp.ShowPanel();

        GameObject.Find("FullBlock").GetComponent<Collider2D>().enabled = true;
        CoreGame.SaveProfile.SaveXML("zone_MI", "scene27");
        CoreGame.SaveProfile.SaveHint("i27_dollhand", true, true, 0, "scene27");
        CoreGame.SaveProfile.SaveHint("zone_29", true, true, 0, "scene27");
        GlobalMap.GM.GetLocations("scene29").CurState = Location.StateLocation.openActivate;


        // Z1 unsubscribes itself before calling PreviusSceneGame's click handler, so a later
        // OnClicked does not run that step again.
        AnimatorEdit.OnClicked += Z1;
        StartCoroutine(AnimatorEdit.FinishAnimation(GameObject.Find("Fanfar").transform, "win_start"));


        base.CompliteGame();
    }

    void Z1()
    {
        AnimatorEdit.OnClicked -= Z1;
        FindObjectOfType<PreviusSceneGame>().OnMouseDown();
    }
}
