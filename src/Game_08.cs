/*
 * Controller for the maze of SectioMaze sections. Start registers GM, switches RecoveryHint to
 * game mode with its completion hooked to CompliteGame, loads the click sound and plays svet_1 as
 * the first section. Arrows writes Alpha during each section change, and OnGUI dims the caption
 * with it. CompliteGame marks the scene20 location openDiactivate and hands the rest of the finish
 * to a SectioMaze.
 */
using UnityEngine;

public class Game_08 : MainGame
{
    private static Game_08 gm;
    public AudioClip soundClick;

    public static Game_08 GM
    {
        get { return Game_08.gm; }
        set { Game_08.gm = value; }
    }

    protected override void Start()
    {
		textGame = CoreGame.WRX.GetStringByID("Game_8");
        base.Start();
        GM = this;

        scale.x = Screen.width / 1366f;
        scale.y = Screen.height / 768f;
        scale.z = 1f;

        textStyle.wordWrap = true;
        textStyle.alignment = TextAnchor.MiddleCenter;
        textStyleShadow.wordWrap = true;
        textStyleShadow.alignment = TextAnchor.MiddleCenter;
        RecoveryHint.RH.SetActive(false);
        RecoveryHint.RH.SetActiveGame(true);
        RecoveryHint.RH.GetComponent<HintCompleteGame>().complite += () => { GM.CompliteGame(); };
        GUI_Panel.gp.HidePanel();

        audioComponent = GameObject.Find("Background").GetComponent<AudioSource>();
        soundClick = Resources.Load<AudioClip>("20_Garden_Labirint_mi/click_to_move_snd");
        GameObject.Find("svet_1").GetComponent<SectioMaze>().Play();
    }

    public void Update()
    {
        // Unlike the other puzzle controllers, this check tests no GlobalConstant flag.
        if (GameConfig.Cheats && Input.GetKeyDown("p") && HintActive && !completeGame)
        {
            CompliteGame();
        }
    }

    public override void CompliteGame()
    {
        // Any section will do, since SectioMaze.CompleteGame reads only static and scene-wide
        // state.
        SectioMaze sm = FindObjectOfType(typeof(SectioMaze)) as SectioMaze;
        CoreGame.SaveProfile.SaveHint("zone_MI_maze", false, false, 0, "scene20");
        GlobalMap.GM.GetLocations("scene20").CurState = Location.StateLocation.openDiactivate;
        GlobalMap.GM.GetLocations("scene20").GetComponent<HintMap>().ready = false;
        sm.CompleteGame();
        base.CompliteGame();
    }

    protected override void OnGUI()
    {
        if (!completeGame)
        {
            scale.x = Screen.width / 1366f;
            scale.y = Screen.height / 768f;

            // An Alpha near 0 mid-transition makes the caption nearly invisible; from 0.9 up,
            // base.OnGUI runs instead.
            if (Alpha < 0.9f)
                GUI.color = new Color(Alpha, Alpha, Alpha, Alpha);
            else
                base.OnGUI();

            Matrix4x4 svMat = GUI.matrix;
            GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, scale);
            GUI.Label(new Rect(433f, 715f, 510f, 40f), textGame, textStyleShadow);
            GUI.Label(new Rect(433f, 715f, 510f, 40f), textGame, textStyle);
            GUI.matrix = svMat;
        }
    }
}
